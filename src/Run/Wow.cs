using System;

namespace Run
{
    public static class Wow
    {
        /// <summary>
        /// Проверка операционной системы на 32 или 64 битную.
        /// </summary>
        public static bool Is64BitOperatingSystem
        {
            get
            {
                // Set only on 64-bit Windows, whether this process is 32- or 64-bit.
                return Environment.GetEnvironmentVariable("ProgramFiles(x86)") != null;
            }
        }
    }
}
