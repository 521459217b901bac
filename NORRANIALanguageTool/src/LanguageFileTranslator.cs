/*
 * Builds two name-to-path indexes of the XML files found under a set of folders, one for files
 * whose first recognized element is texts and one for files whose first is editorhelp. Load clears
 * both indexes and scans each folder through LoadFolder. Every other method only reads the
 * indexes, so Load must run first or the fields are still null. A file is indexed under its name
 * attribute, else its file name, and clashing names get a numbered suffix. The GetCustomOrDefault
 * methods try a requested name, then a default name, then give empty strings.
 */
namespace NORRANIALanguageTool
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;

    public static class LanguageFileTranslator
    {
        /// <summary>
        /// Language name to full path of a texts file; replaced on every Load call.
        /// </summary>
        private static Dictionary<string, string> m_languageFileMappings;
        /// <summary>
        /// Language name to full path of an editorhelp file, filled in the same pass as the texts
        /// index.
        /// </summary>
        private static Dictionary<string, string> m_languageEditorHelpFileMappings;
        
        /// <summary>
        /// New dictionaries are made before scanning, so a second call discards earlier results
        /// instead of merging; a null array leaves both indexes empty. Folders are scanned in
        /// argument order, so on a name clash a file from an earlier folder keeps the plain name.
        /// </summary>
        public static void Load(params string[] folders)
        {
            m_languageFileMappings = new Dictionary<string, string>();
            m_languageEditorHelpFileMappings = new Dictionary<string, string>();
            
            if (folders != null)
            {
                foreach (string folder in folders)
                {
                    LoadFolder(folder);
                }
            }
        }
        
        public static List<string> ListLanguageNames()
        {
            List<string> names = new List<string>();
            // Copying the keys gives callers a list they can change without touching the index.
            names.AddRange(m_languageFileMappings.Keys);
            names.Sort();
            return names;
        }
        
        public static bool ExistLanguageFileFromName(string languageName)
        {
            return m_languageFileMappings.ContainsKey(languageName);
        }
        
        public static string GetLanguageFileFromName(string languageName)
        {
            // Throws KeyNotFoundException for an unknown name, so callers check
            // ExistLanguageFileFromName first.
            return m_languageFileMappings[languageName];
        }
        
        public static bool ExistEditorHelpFileFromName(string languageName)
        {
            return m_languageEditorHelpFileMappings.ContainsKey(languageName);
        }
        
        public static string GetEditorHelpFileFromName(string languageName)
        {
            return m_languageEditorHelpFileMappings[languageName];
        }

        /// <summary>
        /// The out value says which language the path belongs to, for example a request for "fr"
        /// with only "en" loaded returns the "en" path and sets loadedLanguageName to "en"; if
        /// neither exists both are empty strings.
        /// </summary>
        public static string GetCustomOrDefaultLanguageFile(string languageName, string defaultLanguageName, out string loadedLanguageName)
        {
            if (m_languageFileMappings.ContainsKey(languageName))
            {
                loadedLanguageName = languageName;
                return m_languageFileMappings[languageName];
            }
            if (m_languageFileMappings.ContainsKey(defaultLanguageName))
            {
                loadedLanguageName = defaultLanguageName;
                return m_languageFileMappings[defaultLanguageName];
            }
            loadedLanguageName = "";
            return "";
        }
        
        /// <summary>
        /// Same fallback order as GetCustomOrDefaultLanguageFile, applied to the editorhelp index.
        /// </summary>
        public static string GetCustomOrDefaultLanguageEditorHelpFile(string languageName, string defaultLanguageName, out string loadedLanguageName)
        {
            if (m_languageEditorHelpFileMappings.ContainsKey(languageName))
            {
                loadedLanguageName = languageName;
                return m_languageEditorHelpFileMappings[languageName];
            }
            if (m_languageEditorHelpFileMappings.ContainsKey(defaultLanguageName))
            {
                loadedLanguageName = defaultLanguageName;
                return m_languageEditorHelpFileMappings[defaultLanguageName];
            }
            loadedLanguageName = "";
            return "";
        }
        
        private static void LoadFolder(string folder)
        {
            // Subfolders are searched too; a missing folder throws DirectoryNotFoundException out
            // of Load, leaving the indexes partly filled.
            string[] files = Directory.GetFiles(folder, "*.xml", SearchOption.AllDirectories);

            foreach (string file in files)
            {
                using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    using (XmlTextReader reader = new XmlTextReader(stream))
                    {
                        // With no resolver the reader does not fetch external DTDs or entities
                        // that a file refers to.
                        reader.XmlResolver = null;

                        while (reader.Read())
                        {
                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                // Other elements are skipped, so the first texts or editorhelp
                                // element anywhere in the file decides whether and where it counts.
                                bool isWorthy = false;
                                Dictionary<string, string> languageFileMappings = null;
                                
                                if (reader.LocalName.Equals("texts", StringComparison.OrdinalIgnoreCase))
                                {
                                    isWorthy = true;
                                    languageFileMappings = m_languageFileMappings;
                                }
                                else if (reader.LocalName.Equals("editorhelp", StringComparison.OrdinalIgnoreCase))
                                {
                                    isWorthy = true;
                                    languageFileMappings = m_languageEditorHelpFileMappings;
                                }
                                
                                if (isWorthy)
                                {
                                    string name = reader.GetAttribute("name");
                                    
                                    if (string.IsNullOrEmpty(name))
                                    {
                                        // An absent or empty name attribute falls back to the file
                                        // name, so "de.xml" is indexed as "de".
                                        name = Path.GetFileNameWithoutExtension(file);
                                    }
                                    
                                    // Keeping the base name stops suffixes from stacking: three
                                    // files all named "English" become "English", "English(1)" and
                                    // "English(2)", not "English(1)(2)".
                                    string orgName = name;
                                    int num = 1;
                                    
                                    while (languageFileMappings.ContainsKey(name))
                                    {
                                        name = string.Format("{0}({1})", orgName, num);
                                        ++num;
                                    }
                                    
                                    languageFileMappings.Add(name, file);
                                    
                                    // Leaving the loop stops reading the file after the first
                                    // match, so a file with neither element is never indexed.
                                    break;
                                }
                            }
                        }
                        
                        reader.Close();
                    }
                    
                    stream.Close();
                }

            }
        }
    }
}
