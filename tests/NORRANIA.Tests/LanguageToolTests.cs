/*
 * Writes small XML files into a temp folder, one per test instance, then checks two things.
 * LanguageFileTranslator indexes the files by their root name attribute and falls back to a
 * default language. LanguageHelper.ReadFile fills text and hash dictionaries keyed by id. Load is
 * always called after the files are written, and the lookups read what it indexed. Files in
 * subfolders are found too, and the root element tells language files (texts) apart from editor
 * help (editorhelp).
 */
using System;
using System.Collections.Generic;
using System.IO;
using NORRANIALanguageTool;
using Xunit;

namespace NORRANIA.Tests
{
    public class LanguageToolTests
    {
        /// <summary>
        /// A GUID in the name keeps each test instance apart from the others and from earlier runs.
        /// </summary>
        readonly string m_folder = Path.Combine(Path.GetTempPath(), "languages-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Creates any subfolders, puts the XML declaration first, and returns the full path so
        /// tests can compare it with the lookups.
        /// </summary>
        string Write(string relativePath, string xml)
        {
            string path = Path.Combine(m_folder, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" + xml);
            return path;
        }

        [Fact]
        public void LoadListsAndResolvesLanguageAndEditorHelpFiles()
        {
            string english = Write("English.xml", "<texts name=\"English\"><Text id=\"a\">A</Text></texts>");
            string help = Write("Help/EditorHelp.xml", "<editorhelp name=\"English\"><Text id=\"h\">H</Text></editorhelp>");
            LanguageFileTranslator.Load(m_folder);

            Assert.Equal(new[] { "English" }, LanguageFileTranslator.ListLanguageNames());
            string loaded;
            // With English asked for and English as the default, the English file's path comes
            // back and the out name says English was loaded.
            Assert.Equal(english, LanguageFileTranslator.GetCustomOrDefaultLanguageFile("English", "English", out loaded));
            Assert.Equal("English", loaded);
            // The help file in the Help subfolder is found by its editorhelp root.
            Assert.Equal(help, LanguageFileTranslator.GetCustomOrDefaultLanguageEditorHelpFile("English", "English", out loaded));
            Assert.Equal("English", loaded);
        }

        [Fact]
        public void RepeatedNamesAreNumberedNamelessFilesTakeTheFileNameOthersAreLeftOut()
        {
            Write("a/English.xml", "<texts name=\"English\"/>");
            Write("b/English.xml", "<texts name=\"English\"/>");
            Write("c/English.xml", "<texts name=\"English\"/>");
            Write("Nameless.xml", "<texts><Text id=\"a\">A</Text></texts>");
            Write("Settings.xml", "<settings name=\"German\"/>");
            LanguageFileTranslator.Load(m_folder);

            // The three files named English become English, English(1) and English(2). A texts
            // file with no name attribute is listed under its file name. The settings root is
            // neither texts nor editorhelp, so German never appears.
            Assert.Equal(new[] { "English", "English(1)", "English(2)", "Nameless" }, LanguageFileTranslator.ListLanguageNames());
            Assert.False(LanguageFileTranslator.ExistLanguageFileFromName("German"));
            // Numbered duplicates stay separate entries that point to different files.
            Assert.NotEqual(LanguageFileTranslator.GetLanguageFileFromName("English"), LanguageFileTranslator.GetLanguageFileFromName("English(2)"));
        }

        [Fact]
        public void MissingLanguageFallsBackToTheDefaultThenToEmptyStrings()
        {
            string english = Write("English.xml", "<texts name=\"English\"/>");
            string help = Write("Help.xml", "<editorhelp name=\"English\"/>");
            LanguageFileTranslator.Load(m_folder);

            string loaded;
            // German is missing, so the default English file is returned and the out name reports
            // English.
            Assert.Equal(english, LanguageFileTranslator.GetCustomOrDefaultLanguageFile("German", "English", out loaded));
            Assert.Equal("English", loaded);
            Assert.Equal(help, LanguageFileTranslator.GetCustomOrDefaultLanguageEditorHelpFile("German", "English", out loaded));
            Assert.Equal("English", loaded);

            // When neither the language nor the default exists, both the path and the loaded name
            // come back empty.
            Assert.Equal("", LanguageFileTranslator.GetCustomOrDefaultLanguageFile("German", "French", out loaded));
            Assert.Equal("", loaded);
            Assert.Equal("", LanguageFileTranslator.GetCustomOrDefaultLanguageEditorHelpFile("German", "French", out loaded));
            Assert.Equal("", loaded);
        }

        [Fact]
        public void ReadFileReadsTextsAndHashesById()
        {
            string file = Write("English.xml", "<texts name=\"English\"><Text id=\"menu.start\" hash=\"1a\">Start</Text><Text id=\"menu.quit\" hash=\"2b\">Quit</Text></texts>");
            var texts = new Dictionary<string, string>();
            var hashes = new Dictionary<string, string>();
            LanguageHelper.ReadFile(file, texts, hashes);

            Assert.Equal(new Dictionary<string, string> { { "menu.start", "Start" }, { "menu.quit", "Quit" } }, texts);
            Assert.Equal(new Dictionary<string, string> { { "menu.start", "1a" }, { "menu.quit", "2b" } }, hashes);
        }

        [Fact]
        public void ReadFileKeepsTheFirstOfRepeatedIdsAndEmptiesMissingHashesAndBlankTexts()
        {
            // Id a appears twice, and the first text and hash are kept. Id b has no hash attribute
            // and gets "". The whitespace-only text of c becomes "" while its hash 3 is kept.
            string file = Write("English.xml", "<texts><Text id=\"a\" hash=\"1\">First</Text><Text id=\"a\" hash=\"2\">Second</Text><Text id=\"b\">No hash</Text><Text id=\"c\" hash=\"3\">   </Text></texts>");
            var texts = new Dictionary<string, string>();
            var hashes = new Dictionary<string, string>();
            LanguageHelper.ReadFile(file, texts, hashes);

            Assert.Equal("First", texts["a"]);
            Assert.Equal("1", hashes["a"]);
            Assert.Equal("No hash", texts["b"]);
            Assert.Equal("", hashes["b"]);
            Assert.Equal("", texts["c"]);
            Assert.Equal("3", hashes["c"]);
        }
    }
}
