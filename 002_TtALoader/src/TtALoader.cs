/*
 * Replaces in-game text and font data with versions stored under the game's data folder. The
 * static constructor runs once, before first use, and reads fonts/fonts.txt. Each tab-separated
 * line there gives a point size, an atlas image file and a serialized glyph-table file, which fill
 * texData and chars keyed by that size. LoadData and LoadAdventures overwrite text in existing
 * game objects from XML. LoadFont swaps a TextMeshPro font's atlas and glyphs for those of the
 * nearest loaded size.
 */
using DialoguerEditor;
using GoogleFu;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using TMPro;
using UnityEngine;

namespace TtALoader
{
    public class TtALoader
    {
        /// <summary>
        /// Raw atlas image bytes per point size.
        /// </summary>
        private static Dictionary<int, byte[]> texData;
        /// <summary>
        /// Glyph tables per point size, keyed by character code.
        /// </summary>
        private static Dictionary<int, Dictionary<int, TMP_Glyph>> chars;
        /// <summary>
        /// Atlas textures already loaded, keyed by font asset name, so each asset's image is
        /// decoded only once.
        /// </summary>
        private static Dictionary<string, Texture2D> texCache;
        private static readonly string path;

        static TtALoader()
        {
            Console.WriteLine("Loading fonts");
            texData = new Dictionary<int, byte[]>();
            chars = new Dictionary<int, Dictionary<int, TMP_Glyph>>();
            texCache = new Dictionary<string, Texture2D>();
            path = Application.dataPath;

            using (StreamReader sr = new StreamReader(path + "/fonts/fonts.txt"))
            {
                string line;
                BinaryFormatter bf = new BinaryFormatter();
                while ((line = sr.ReadLine()) != null)
                {
                    string[] splits = line.Split('\t');
                    // A size repeated in fonts.txt makes Dictionary.Add throw.
                    int size = int.Parse(splits[0]);

                    texData.Add(size, File.ReadAllBytes(path + "/fonts/" + splits[1]));
                    using (FileStream fs = File.Open(path + "/fonts/" + splits[2], FileMode.Open))
                        chars.Add(size, bf.Deserialize(fs) as Dictionary<int, TMP_Glyph>);
                }
            }
        }

        public static void LoadData()
        {
            DBDump<HELP_EN, HELP_ENRow>.Load(HELP_EN.Instance, path + "/tl/help.xml");
            DBDump<DES_EN, DES_ENRow>.Load(DES_EN.Instance, path + "/tl/des.xml");
            DBDump<UI_EN, UI_ENRow>.Load(UI_EN.Instance, path + "/tl/ui.xml");
        }

        public static void LoadFont(TextMeshProUGUI tmp)
        {
            TMP_FontAsset tmpfa = tmp.font;
            Console.WriteLine(tmpfa.fontInfo.Name);
            Console.WriteLine(tmpfa.atlas.name);
            Console.WriteLine(tmp.fontSize);
            Console.WriteLine(tmpfa.fontInfo.PointSize);

            // For example, with sizes 24 and 36 loaded, a point size of 28 maps to 24 (distance 4
            // against 8).
            int size = GetSize((int)tmpfa.fontInfo.PointSize);

            if(texCache.ContainsKey(tmpfa.name))
            {
                tmpfa.atlas = texCache[tmpfa.name];
            }
            else
            {
                // LoadImage replaces the existing atlas texture's pixels and dimensions in place.
                tmpfa.atlas.LoadImage(texData[size]);
                texCache.Add(tmpfa.name, tmpfa.atlas);
            }

            foreach (int i in chars[size].Keys)
            {
                // The glyph is removed first because Add throws if the key already exists.
                tmpfa.characterDictionary.Remove(i);
                tmpfa.characterDictionary.Add(i, chars[size][i]);
            }
            // The font info is brought in line with the new glyph count, atlas dimensions and
            // loaded size.
            tmpfa.fontInfo.CharacterCount = tmpfa.characterDictionary.Count;
            tmpfa.fontInfo.AtlasWidth = tmpfa.atlas.width;
            tmpfa.fontInfo.AtlasHeight = tmpfa.atlas.height;
            tmpfa.fontInfo.PointSize = size;
        }

        public static MasterObject LoadAdventures(MasterObject mo)
        {
            Console.WriteLine("Loading Adventures");
            XmlSerializer xs = new XmlSerializer(typeof(MasterDump));
            MasterDump subDump;
            using (FileStream fs = File.Open(path + "/tl/Adventures.xml", FileMode.Open))
                subDump = xs.Deserialize(fs) as MasterDump;

            // Adventures, phases and choices are matched by position. The file must not hold more
            // of any of them than the object does.
            for (int i = 0; i < subDump.adventures.Count; i++)
            {
                AdventureDump ad = subDump.adventures[i];
                AdventureObject ao = mo.dialogues[i];
                for (int j = 0; j < ad.phases.Count; j++)
                {
                    PhaseObject po = ao.phases[j];
                    PhaseDump pd = ad.phases[j];

                    po.text = pd.text;
                    for (int n = 0; n < pd.choices.Count; n++)
                    {
                        // Choices are overwritten element by element, so the list keeps its
                        // length.
                        po.choices[n] = pd.choices[n];
                    }
                }
            }
            return mo;
        }

        /// <summary>
        /// Returns an exact match at once; otherwise the closest loaded size. With no sizes loaded
        /// it returns 0.
        /// </summary>
        private static int GetSize(int s)
        {
            int currDist = int.MaxValue;
            int nearest = 0;
            foreach (int n in texData.Keys)
            {
                if (n == s)
                    return s;

                int d = Math.Abs(n - s);
                if (d < currDist)
                {
                    currDist = d;
                    nearest = n;
                }
            }
            return nearest;
        }
    }
}
