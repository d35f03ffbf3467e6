// Заглушка вместо SlovoebWPF.exe, WPF-программы Слововеба, которую запускает Run: только строка о запуске.
using System;

namespace SlovoebWPF
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("SlovoebWPF запущен");
        }
    }
}
