using System;
using System.ComponentModel;
using System.Drawing;
using Microsoft.Win32;

namespace ImageGrabberII
{
    /// <summary>
    /// The settings of a contact sheet. LoadOptions and SaveOptions keep them as named values
    /// under one per-user registry key, the way GeneralSettings keeps its values.
    /// </summary>
    internal class Options : ICloneable
    {
        private const string OptionsKey = @"HKEY_CURRENT_USER\SOFTWARE\FENVORA\IMAGE GRABBER II.NET\OPTIONS";

        private const string defaultDetailText = "File Name: [FILE_NAME]\r\nFile Size: [FILE_SIZE]\r\nResolution: [WIDTH]x[HEIGHT]\r\nDuration: [DURATION]";

        #region Values

        /// <summary>Tiles in a row.</summary>
        public int ColumnCount;
        /// <summary>Size a frame is scaled into.</summary>
        public int TileWidth;
        public int TileHeight;
        /// <summary>When true a tile is TileWidth wide and as high as the frame's aspect asks.</summary>
        public bool AutoFitTiles;
        /// <summary>Space between the tiles and round the edge.</summary>
        public int GapWidth;
        public int GapHeight;
        public bool DropShadow;
        public int OffsetX;
        public int OffsetY;
        /// <summary>Shadow opacity in percent.</summary>
        public int ShadowIntensity;
        public Color BackColor;
        /// <summary>Image stretched over the back colour; empty for none.</summary>
        public string BackgroundImage;
        public bool Labels;
        /// <summary>Corner of the label in a tile: 0 Top Left, 1 Top Right, 2 Bottom Left, 3 Bottom Right.</summary>
        public int InfoPositions;
        public Font InfoFont;
        public Color InfoFontColor;
        public bool Details;
        /// <summary>Corner of the details, numbered as InfoPositions.</summary>
        public int DetailPosition;
        public string DetailText;
        public Font DetailFont;
        public Color DetailFontColor;

        #endregion

        public Options()
        {
            SetDefaults();
        }

        #region Methods

        /// <summary>
        /// Sets every value to the one frmOptions' designer shows.
        /// </summary>
        public void SetDefaults()
        {
            ColumnCount = 5;
            TileWidth = 148;
            TileHeight = 111;
            AutoFitTiles = false;
            GapWidth = 10;
            GapHeight = 10;
            DropShadow = true;
            OffsetX = 3;
            OffsetY = 3;
            ShadowIntensity = 50;
            BackColor = Color.FromArgb(238, 242, 247);
            BackgroundImage = "";
            Labels = true;
            InfoPositions = 3;
            InfoFont = SystemFonts.DefaultFont;
            InfoFontColor = Color.White;
            Details = true;
            DetailPosition = 0;
            DetailText = defaultDetailText;
            DetailFont = SystemFonts.DefaultFont;
            DetailFontColor = Color.Black;
        }

        /// <summary>
        /// Reads the saved values; a missing or unreadable one keeps its default.
        /// </summary>
        public void LoadOptions()
        {
            SetDefaults();
            ColumnCount = ReadInt("Columns", ColumnCount);
            TileWidth = ReadInt("TileWidth", TileWidth);
            TileHeight = ReadInt("TileHeight", TileHeight);
            AutoFitTiles = ReadInt("AutoFit", AutoFitTiles ? 1 : 0) > 0;
            GapWidth = ReadInt("GapWidth", GapWidth);
            GapHeight = ReadInt("GapHeight", GapHeight);
            DropShadow = ReadInt("DropShadow", DropShadow ? 1 : 0) > 0;
            OffsetX = ReadInt("OffsetX", OffsetX);
            OffsetY = ReadInt("OffsetY", OffsetY);
            ShadowIntensity = ReadInt("ShadowIntensity", ShadowIntensity);
            BackColor = Color.FromArgb(ReadInt("BackColor", BackColor.ToArgb()));
            BackgroundImage = ReadString("BackgroundImage", BackgroundImage);
            Labels = ReadInt("Labels", Labels ? 1 : 0) > 0;
            InfoPositions = ReadInt("InfoPosition", InfoPositions);
            InfoFont = ReadFont("InfoFont", InfoFont);
            InfoFontColor = Color.FromArgb(ReadInt("InfoFontColor", InfoFontColor.ToArgb()));
            Details = ReadInt("Details", Details ? 1 : 0) > 0;
            DetailPosition = ReadInt("DetailPosition", DetailPosition);
            DetailText = ReadString("DetailText", DetailText);
            DetailFont = ReadFont("DetailFont", DetailFont);
            DetailFontColor = Color.FromArgb(ReadInt("DetailFontColor", DetailFontColor.ToArgb()));
        }

        /// <summary>
        /// Writes every value; colours as ARGB DWORDs, fonts as their invariant strings.
        /// </summary>
        public void SaveOptions()
        {
            WriteInt("Columns", ColumnCount);
            WriteInt("TileWidth", TileWidth);
            WriteInt("TileHeight", TileHeight);
            WriteInt("AutoFit", AutoFitTiles ? 1 : 0);
            WriteInt("GapWidth", GapWidth);
            WriteInt("GapHeight", GapHeight);
            WriteInt("DropShadow", DropShadow ? 1 : 0);
            WriteInt("OffsetX", OffsetX);
            WriteInt("OffsetY", OffsetY);
            WriteInt("ShadowIntensity", ShadowIntensity);
            WriteInt("BackColor", BackColor.ToArgb());
            WriteString("BackgroundImage", BackgroundImage);
            WriteInt("Labels", Labels ? 1 : 0);
            WriteInt("InfoPosition", InfoPositions);
            WriteString("InfoFont", TypeDescriptor.GetConverter(typeof(Font)).ConvertToInvariantString(InfoFont));
            WriteInt("InfoFontColor", InfoFontColor.ToArgb());
            WriteInt("Details", Details ? 1 : 0);
            WriteInt("DetailPosition", DetailPosition);
            WriteString("DetailText", DetailText);
            WriteString("DetailFont", TypeDescriptor.GetConverter(typeof(Font)).ConvertToInvariantString(DetailFont));
            WriteInt("DetailFontColor", DetailFontColor.ToArgb());
        }

        /// <summary>
        /// A copy whose values can change without touching this one. Fonts are shared; they are
        /// replaced, never changed.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Takes every value of pOptions.
        /// </summary>
        public void CopyFrom(Options pOptions)
        {
            ColumnCount = pOptions.ColumnCount;
            TileWidth = pOptions.TileWidth;
            TileHeight = pOptions.TileHeight;
            AutoFitTiles = pOptions.AutoFitTiles;
            GapWidth = pOptions.GapWidth;
            GapHeight = pOptions.GapHeight;
            DropShadow = pOptions.DropShadow;
            OffsetX = pOptions.OffsetX;
            OffsetY = pOptions.OffsetY;
            ShadowIntensity = pOptions.ShadowIntensity;
            BackColor = pOptions.BackColor;
            BackgroundImage = pOptions.BackgroundImage;
            Labels = pOptions.Labels;
            InfoPositions = pOptions.InfoPositions;
            InfoFont = pOptions.InfoFont;
            InfoFontColor = pOptions.InfoFontColor;
            Details = pOptions.Details;
            DetailPosition = pOptions.DetailPosition;
            DetailText = pOptions.DetailText;
            DetailFont = pOptions.DetailFont;
            DetailFontColor = pOptions.DetailFontColor;
        }

        #endregion

        #region Registry

        private static int ReadInt(string name, int def)
        {
            try
            {
                // A missing key gives null and a string value fails the cast; both keep def.
                return (int)Registry.GetValue(OptionsKey, name, def);
            }
            catch
            {
                return def;
            }
        }

        private static string ReadString(string name, string def)
        {
            return Registry.GetValue(OptionsKey, name, def) as string ?? def;
        }

        private static Font ReadFont(string name, Font def)
        {
            try
            {
                // An empty string converts to null, which also keeps def.
                return (Font)TypeDescriptor.GetConverter(typeof(Font)).ConvertFromInvariantString(ReadString(name, "")) ?? def;
            }
            catch
            {
                return def;
            }
        }

        private static void WriteInt(string name, int value)
        {
            Registry.SetValue(OptionsKey, name, value, RegistryValueKind.DWord);
        }

        private static void WriteString(string name, string value)
        {
            Registry.SetValue(OptionsKey, name, value, RegistryValueKind.String);
        }

        #endregion
    }
}
