/*
 * Shows a string in an inner text block and splits every case-insensitive occurrence of a search
 * term into its own styled run. ComputeInlines rebuilds the runs whenever Text or HighlightText
 * changes, whether reached from the property-changed callbacks or from the CLR setters. A
 * HighlightStyle change only restyles the runs already built, which are remembered in
 * _highlightedInlines.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Heimdal.Frames.Lists.CylinderList
{
    public partial class HighlightableTextBlock : UserControl
    {
        public static readonly DependencyProperty HighlightTextProperty = DependencyProperty.Register(
            "HighlightText", typeof(string), typeof(HighlightableTextBlock),
            new PropertyMetadata(OnHighlightChanged));

        public static readonly DependencyProperty HighlightStyleProperty = DependencyProperty.Register(
            "HighlightStyle", typeof(Style), typeof(HighlightableTextBlock),
            new PropertyMetadata(null, OnStyleChanged));

        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            "Text", typeof(string), typeof(HighlightableTextBlock),
            new PropertyMetadata(OnTextChanged));

        public HighlightableTextBlock()
        {
            InitializeComponent();
            // Both properties are still null here, so this only leaves the inner text block empty.
            ComputeInlines(Text, HighlightText);
        }

        public string HighlightText
        {
            get { return (string)GetValue(HighlightTextProperty); }
            set
            {
                // Rebuilds before SetValue, and SetValue then triggers OnHighlightChanged, which
                // rebuilds again. Bindings and styles skip this setter and rely on the callback
                // alone.
                ComputeInlines(Text, value);
                SetValue(HighlightTextProperty, value);
            }
        }

        public Style HighlightStyle
        {
            get { return (Style)GetValue(HighlightStyleProperty); }
            set { SetValue(HighlightStyleProperty, value); }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set
            {
                ComputeInlines(value, HighlightText);
                SetValue(TextProperty, value);
            }
        }

        private static void OnHighlightChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (HighlightableTextBlock)d;
            control.ComputeInlines(control.Text, (string)e.NewValue);
        }

        private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (HighlightableTextBlock)d;
            control.ComputeInlines((string)e.NewValue, control.HighlightText);
        }

        private static void OnStyleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (HighlightableTextBlock)d;
            foreach (var inline in control._highlightedInlines)
            {
                inline.Style = (Style)e.NewValue;
            }
        }

        /// <summary>
        /// Holds exactly the highlighted runs now in InnerTextBlock. It is cleared and refilled
        /// together with the inlines, so OnStyleChanged never restyles runs that were removed.
        /// </summary>
        private readonly IList<Inline> _highlightedInlines = new List<Inline>();

        private void ComputeInlines(string text, string highlightText)
        {
            var textInlines = InnerTextBlock.Inlines;

            textInlines.Clear();
            _highlightedInlines.Clear();

            if (!string.IsNullOrEmpty(text))
            {
                if (string.IsNullOrEmpty(highlightText))
                {
                    textInlines.Add(new Run(text));
                }
                else
                {
                    // index holds the part of text not yet emitted, and each pass emits either the
                    // plain prefix before the next match or the match itself, shrinking index
                    // until it is empty. For example, text "A-cyl-Cyl" with term "cyl" gives the
                    // runs "A-", "cyl", "-" and "Cyl", the last keeping the text's own casing.
                    var index = text;
                    while (index.Length > 0)
                    {
                        var startIndex = index.IndexOf(highlightText, StringComparison.InvariantCultureIgnoreCase);
                        if (startIndex < 0)
                        {
                            textInlines.Add(new Run(index));
                            index = string.Empty;
                            continue;
                        }

                        if (startIndex > 0)
                        {
                            var before = new Run(index.Substring(0, startIndex));
                            textInlines.Add(before);
                            index = index.Substring(startIndex);
                        }
                        else if (startIndex == 0)
                        {
                            var highlighted = new Run(index.Substring(0, highlightText.Length));
                            // Takes the current HighlightStyle, so runs built before any style is
                            // set start with null and get their style later through
                            // OnStyleChanged.
                            highlighted.Style = HighlightStyle;
                            _highlightedInlines.Add(highlighted);
                            textInlines.Add(highlighted);
                            index = index.Substring(highlightText.Length);
                        }
                    }
                }
            }
        }
    }
}
