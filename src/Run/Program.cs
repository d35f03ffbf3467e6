using System;
using System.IO;

namespace Run
{
    class Program
    {
        /// <summary>
        /// Copies the SQLite build matching the OS bitness to Common\System.Data.SQLite.dll, then
        /// starts SlovoebWPF.exe. Paths resolve against the current working directory. An existing
        /// copy is never replaced, so switching bitness needs it deleted by hand.
        /// </summary>
        static void Main(string[] args)
        {
            // Попытка скопировать файл System.Data.SQLite.dll
            try
            {
                // Если уже есть копия, копировать заного не надо
                if (!File.Exists(@".\Common\System.Data.SQLite.dll"))
                {
                    // Если станция 64 беная
                    if (Wow.Is64BitOperatingSystem)
                    {
                        // Проверка на наличие файла, если он есть то будет загружен 64 битный
                        if (File.Exists(@".\Common\System.Data.SQLite-x64.dll"))
                        {
                            // Копируем файл в System.Data.SQLite.dll
                            File.Copy(@".\Common\System.Data.SQLite-x64.dll", @".\Common\System.Data.SQLite.dll", true);
                        }
                        // Если файла нет то выброс с исключением
                        else
                        {
                            // Throwing here skips the launch below, and the message reaches the
                            // catch block.
                            throw new Exception("Не найден файл System.Data.SQLite-x64.dll");
                        }
                    }
                    // Если станция 32 битная
                    else
                    {
                        // Проверка на наличие файла, если он есть то будет загружен 32 битный
                        if (File.Exists(@".\Common\System.Data.SQLite-x86.dll"))
                        {
                            // Копируем файл в System.Data.SQLite.dll
                            File.Copy(@".\Common\System.Data.SQLite-x86.dll", @".\Common\System.Data.SQLite.dll", true);
                        }
                        // Если файла нет то выброс с исключением
                        else
                        {
                            throw new Exception("Не найден файл System.Data.SQLite-x86.dll");
                        }
                    }
                }

                // Запуск слововеба
                System.Diagnostics.Process.Start(@".\SlovoebWPF.exe");
            }
            catch (Exception ex)
            {
                // Вывод в консоль
                Console.WriteLine(ex.Message);
                // Waits for a key so the console stays open long enough to read the error.
                Console.ReadKey();
            }
        }
    }
}
