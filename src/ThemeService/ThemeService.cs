/*
 * Switches the application's WPF theme and lists the themes and thumbnails that are installed.
 * LoadTheme loads a Theme_<name>.dll from the execution folder and then replaces the application's
 * merged resource dictionaries with that theme's dictionaries. It keeps the dictionary that holds
 * the current translations. The theme name is stored only after every dictionary has been added.
 * GetAvailableThemeNames builds on GetAvailableThemes by stripping the prefix and extension from
 * each file name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using CustomExceptions.Services.CustomizationServices.ThemesService;
using DesktopLibrary.IO;
using Interfaces.ClassFactory;
using Interfaces.IO;
using Interfaces.Services;
using Interfaces.Services.IO;
using Interfaces.Services.IO.LanguagesService;

namespace ThemeService
{
    public class ThemeService : IThemeService
    {
        IClassFactory _ClassFactory;
        /// <summary>
        /// Stays empty until a LoadTheme call completes without an exception.
        /// </summary>
        string _CurrentUIThemeName = "";
        public ThemeService(IClassFactory classFactory)
        {
            this._ClassFactory = classFactory;
        }

        IClassFactory ClassFactory
        {
            get
            {
                return this._ClassFactory;
            }
        }

        public string CurrentUIThemeName
        {
            get
            {
                return this._CurrentUIThemeName;
            }
        }

        public void LoadTheme(string themeName, ITranslations languageSwitch)
        {
            try
            {
                // The assembly is loaded before the dictionaries because the
                // "/Theme_<name>;Component/..." URIs resolve against an assembly of that name.
                // FolderPath is joined to the file name directly, so it must end with a separator.
                // A folder of another type fails the cast, and that failure is wrapped below.
                var themeAssembly = Assembly.LoadFrom(((FolderDesktop)this.ClassFactory.General.IO.GenerateStorage().GetExecutionFolder()).FolderPath + @"Theme_" + themeName + ".dll");

                var dictionaryList = new string[] {
                    "/Theme_" + themeName + ";Component/UIStyles.xaml",
                    @"Dictionaries/UITemplates_" + themeName + ".xaml",
                    "/Theme_" + themeName + ";Component/UI.xaml",
                    "/Theme_" + themeName + ";Component/UIImages.xaml",
                    "/Theme_" + themeName + ";Component/UIDataTemplate.xaml",
                    @"Controls;Component/Themes/Theme_" + themeName + ".xaml",
                    "/Theme_" + themeName + ";Component/UIGridView.xaml",
                    "/Theme_" + themeName + ";Component/UIListStyles.xaml",
                    "/Theme_" + themeName + ";Component/Themes/Telerik.Windows.Controls.Navigation.xaml"
                };

                // Every merged dictionary except the translations source is removed, so the
                // current language survives a theme switch. ToList copies the matches first,
                // because removing items while enumerating the live collection would throw.
                foreach (var itemToRemove in Application.Current.Resources.MergedDictionaries.Where(x => x.Source != languageSwitch.SupportedLanguagesSource()).ToList())
                {
                    Application.Current.Resources.MergedDictionaries.Remove(itemToRemove);
                }

                // Order matters: for duplicate keys, WPF takes the value from the merged
                // dictionary added later.
                for (int i = 0; i < dictionaryList.Length; i++)
                {
                    var resourceDictionary = new ResourceDictionary();
                    resourceDictionary.Source = new Uri(dictionaryList[i], UriKind.Relative);
                    Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);
                }
                this._CurrentUIThemeName = themeName;
            }
            catch (Exception ex)
            {
                // Any failure here, such as a missing DLL or an unresolvable URI, is rethrown with
                // the theme name attached.
                throw new ThemeCannotBeLoadedException(themeName, ex);
            }
        }

        public string[] GetAvailableThemes()
        {
            return this.ClassFactory.General.IO.GenerateStorage().GetExecutionFolder().GetFiles("Theme_*.dll");
        }

        public string[] GetAvailableThemeNames()
        {
            var fileNames = this.GetAvailableThemes();

            // For example, "Theme_Dark.dll" becomes "Dark.dll" and then "Dark". ToUpper makes the
            // extension match regardless of case.
            for (int i = 0; i < fileNames.Count(); i++)
            {
                fileNames[i] = fileNames[i].Replace("Theme_", "");

                var pos = fileNames[i].ToUpper().IndexOf(".DLL");
                if (pos != -1)
                {
                    fileNames[i] = fileNames[i].Substring(0, pos);
                }
            }

            return fileNames;
        }

        public byte[] GetThemeThumbnail(string themeName)
        {
            try
            {
                var thumbnailFolder = this.ClassFactory.General.IO.GenerateStorage().GetThemeThumbnailsFolder();
                // A missing folder or thumbnail file returns null instead of throwing. Only
                // exceptions raised by the storage calls or by GetBytes are wrapped.
                if (thumbnailFolder == null) { return null; }

                var thumbnailFileName = "Theme_TN_" + themeName + ".png";
                var thumbnailFile = thumbnailFolder.GetFile(thumbnailFileName);
                if (thumbnailFile == null) { return null; }

                return thumbnailFile.GetBytes();
            }
            catch (Exception ex)
            {
                throw new ThemeThumbnailCannotBeFoundException(themeName, ex);
            }
        }
    }
}
