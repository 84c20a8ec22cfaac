#region Using Statements
using System;
#endregion

namespace CityWithDifficulty
{
#if WINDOWS || LINUX
    /// <summary>
    /// The main class.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            using (Main game = new Main())
            {
                game.Run();
            }
        }
    }
#endif
}
