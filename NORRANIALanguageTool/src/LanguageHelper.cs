/*
 * Reads one language XML file into two caller-supplied dictionaries keyed by each Text element's
 * id attribute, one receiving the element's text and the other its hash attribute. Text elements
 * without an id are skipped.
 */
namespace NORRANIALanguageTool
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;
    
    public static class LanguageHelper
    {
        public static void ReadFile(string languageFile, Dictionary<string, string> texts, Dictionary<string, string> textHashes)
        {
            using (FileStream stream = new FileStream(languageFile, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                using (XmlTextReader reader = new XmlTextReader(stream))
                {
                    reader.XmlResolver = null;

                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element && reader.LocalName.Equals("Text", StringComparison.OrdinalIgnoreCase))
                        {
                            string id = reader.GetAttribute("id");
                            string hash = reader.GetAttribute("hash");
                            
                            // Steps to the single node just after the start tag and takes its
                            // value, so text broken up by a child element or comment is cut at the
                            // first break, and an empty element yields "".
                            reader.Read();
                            
                            if (!string.IsNullOrEmpty(id))
                            {
                                string text = reader.Value;
                                
                                // Whitespace-only text is stored as ""; other text keeps its
                                // surrounding whitespace.
                                if (string.IsNullOrWhiteSpace(text))
                                {
                                    text = "";
                                }

                                // An id already in texts is ignored, so when several files fill
                                // the same dictionaries the first one read wins.
                                if (!texts.ContainsKey(id))
                                {
                                    texts.Add(id, text);
                                    // A missing hash is stored as "" so every id in texts also
                                    // gets an entry here.
                                    textHashes.Add(id, string.IsNullOrEmpty(hash) == false ? hash : "");
                                }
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
