/*
 * Acts only when its single argument is exactly KEYWORD. It then calls AuthParameter.MoveKeys,
 * stamps an empty Packed with today's date, prints Packed, and overwrites the wait-time file with
 * defaults.
 */
using System;
using APManagerAuthentication;
using APManagerApplication;

namespace APManagerInstallHelper
{
    class Program
    {
        private const string KEYWORD = "jfeiahzd880-1h883";

        static void Main(string[] args)
        {
            if (args.Length != 1)
            {
                return;
            }

            if (args[0] != KEYWORD)
            {
                return;
            }

            AuthParameter.MoveKeys();

            if (AuthParameter.Packed.Length == 0)
            {
                AuthParameter.Packed = DateTime.Now.ToString("yyyy/MM/dd");
            }

            Console.WriteLine(AuthParameter.Packed);

            WaitTimeProvider.Create();
        }
    }
}
