using System;
using System.Configuration;

namespace EIOBoardLibrary
{
    /// <summary>
    /// The program's settings: ShowLargeButtons from the appSettings of its config file, and the
    /// folder it runs from.
    /// </summary>
    public class DASettings
    {
        public DASettings()
        {
            bool showLargeButtons;
            bool.TryParse(ConfigurationManager.AppSettings["ShowLargeButtons"], out showLargeButtons);
            ShowLargeButtons = showLargeButtons;
            EBBoardTargetDir = AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// Large toolbar buttons, image above text, instead of small ones.
        /// </summary>
        public bool ShowLargeButtons { get; set; }

        /// <summary>
        /// The folder that the program and its files are in.
        /// </summary>
        public string EBBoardTargetDir { get; set; }
    }
}
