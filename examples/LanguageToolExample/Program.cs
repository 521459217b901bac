/*
 * Loads a folder of language files, lists the language names found, asks for the requested
 * language with a fallback language, and prints each text of the file that comes back. Calls run
 * in a fixed order: Load first, then the name listing, then GetCustomOrDefaultLanguageFile. The
 * chosen file is then parsed by LanguageHelper.ReadFile into two dictionaries, one of texts and
 * one of hashes.
 */
namespace LanguageToolExample
{
    using System;
    using System.Collections.Generic;
    using NORRANIALanguageTool;

    /// <summary>
    /// Loads a folder of language files, picks one language or else the default, and prints its
    /// texts.
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("Usage: LanguageToolExample <folder> <language> <default language>");
                // Exit code 2 means too few arguments, 1 means no language could be resolved, and
                // 0 means success. Arguments after the third are ignored.
                return 2;
            }
            LanguageFileTranslator.Load(args[0]);
            Console.WriteLine("Languages: " + string.Join(", ", LanguageFileTranslator.ListLanguageNames()));

            string loadedLanguageName;
            string file = LanguageFileTranslator.GetCustomOrDefaultLanguageFile(args[1], args[2], out loadedLanguageName);
            // A null or empty path means neither language was found. In that case the out name is
            // not printed.
            if (string.IsNullOrEmpty(file))
            {
                Console.WriteLine("Neither " + args[1] + " nor " + args[2] + " was found.");
                return 1;
            }
            Console.WriteLine("Loaded: " + loadedLanguageName);

            Dictionary<string, string> texts = new Dictionary<string, string>();
            Dictionary<string, string> textHashes = new Dictionary<string, string>();
            LanguageHelper.ReadFile(file, texts, textHashes);
            foreach (KeyValuePair<string, string> text in texts)
            {
                // This assumes every key read into texts also has an entry in textHashes. A key
                // without a hash makes the indexer throw KeyNotFoundException.
                Console.WriteLine(string.Format("{0} [{1}] {2}", text.Key, textHashes[text.Key], text.Value));
            }
            return 0;
        }
    }
}
