/*
 * Lists the .mp3 files in a music folder next to the executable, lets the user pick tracks by
 * index, and plays them on channel 0 of MusicPlayer. Main checks the folder and its files first.
 * It then initializes MusicPlayer with an error callback that prints details and sets a flag. Next
 * it loops, reading indexes until the input is blank or invalid, and finally stops the channel and
 * waits. Every return from Main goes through ExitUserInput, so the console stays open until a key
 * is pressed.
 */
namespace PlayNAudioTest {
    using System;
    using System.IO;
    using System.Reflection;
    using System.Threading;
    using NORRANIA.MP;

    class Program {
        static void Main(string[] args) {
            Console.WriteLine("Testing to play audio using NORRANIA.MP.dll and NAudio.dll");
            try {

                // The folder is resolved from the entry assembly's location rather than the
                // working directory, so launching from another directory still finds
                // Content\Data\Sounds\Music.
                string path = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                string musicPath = Path.Combine(path, @"Content\Data\Sounds\Music");
                if (!Directory.Exists(musicPath)) {
                    Console.WriteLine("Error: Could not find music folder @"+musicPath);
                    ExitUserInput();
                    return;
                }
                string[] files = Directory.GetFiles(musicPath, "*.mp3");
                if (files.Length == 0) {
                    Console.WriteLine("Error: Could not find any .mp3 files in @" + musicPath);
                    ExitUserInput();
                    return;
                }
                bool errorOccured = false;

                try {
                    // The delegate captures errorOccured, so errors reported through it are
                    // remembered and summarized after playback ends.
                    MusicPlayer.Init(delegate(string information, Exception e) {
                        Console.WriteLine("");
                        Console.WriteLine("An error occured during testing...");
                        Console.WriteLine(information);
                        Console.WriteLine(e.Message);
                        Console.WriteLine(e.ToString());
                        errorOccured = true;
                    });
                }
                catch (Exception e) {
                    ExitUserInputWithException("Error: Failed to initialize music player.", e);
                    return;
                }

                Console.WriteLine("Enter number of track to play and press -Enter-");

                for (int i = 0; i < files.Length; i++) {
                    Console.WriteLine(string.Format("  {0}: {1}", i, Path.GetFileName(files[i])));
                }
                string inString = Console.ReadLine();
                int selected = 0;
                // A non-numeric or out-of-range first entry falls back to track 0; for example,
                // entering 7 with 3 files plays index 0.
                if (!int.TryParse(inString, out selected) || selected < 0 || selected >= files.Length) {
                    selected = 0;
                }
                Console.WriteLine(string.Format("Playing track {0}: {1}", selected, Path.GetFileName(files[selected])));
                MusicPlayer.Channel(0).Volume = 0.6f;
                MusicPlayer.Channel(0).Play(files[selected], 500);
                
                Console.WriteLine("You should now hear the track playing.");
                // Blank, non-numeric or out-of-range input sets selected to -1, which ends the
                // loop, so a typo also exits.
                while(selected != -1) {
                    Console.WriteLine("Enter number of track to play and press -Enter- (leave blank to exit)");
                    inString = Console.ReadLine();
                    if (!int.TryParse(inString, out selected) || selected < 0 || selected >= files.Length) {
                        selected = -1;
                    }
                    if (selected >= 0) {
                        Console.WriteLine(string.Format("Playing track {0}: {1}", selected, Path.GetFileName(files[selected])));
                        MusicPlayer.Channel(0).Play(files[selected], 1000);
                    }
                }
                
                MusicPlayer.Channel(0).Stop(500);
                // Waits 500 ms, the same value passed to Stop, before reporting that the track is
                // stopped.
                Thread.Sleep(500);
                Console.WriteLine("The track should now be stopped.");

                // The flag only reflects errors reported through the callback; exceptions thrown
                // directly are handled by the outer catch instead.
                if (errorOccured) {
                    Console.WriteLine("One or more errors were encountered during the test.");
                }

            }
            catch (Exception e) {
                ExitUserInputWithException("Error: Unexpected exception occured.", e);
                return;
            }
            ExitUserInput();
        }

        private static void ExitUserInputWithException(string msg, Exception e) {
            Console.WriteLine(msg);
            Console.WriteLine(e.Message);
            Console.WriteLine(e.ToString());
            ExitUserInput();
        }

        private static void ExitUserInput() {
            Console.WriteLine("Press any key to exit...");
            // ReadKey blocks so the output remains visible before the process ends.
            Console.ReadKey();
        }
    }
}
