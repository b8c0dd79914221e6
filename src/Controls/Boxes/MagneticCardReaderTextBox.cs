/*
 * Turns characters from an attached CharacterSource into a card id shown in the text box. When
 * ForceToSwipeCard is set, characters collect in a buffer, and a one-second timer started by the
 * first character parses and clears the whole buffer, so a burst within that second counts as one
 * swipe. Otherwise each character is sent in as ordinary text input, and the current Text is
 * parsed after each one. A successful parse replaces Text with the card id and sets CardVersion.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Controls.RawInput.Chars;
using Controls.RawInput.Native;
using Utilities.SystemIdCardParsing;

namespace Controls.Boxes
{
	/// <summary>
	/// Supports magnetic card reader device.
	/// Captures card info from raw input.
	/// </summary>
	public class MagneticCardReaderTextBox : System.Windows.Controls.TextBox
	{
		public static readonly DependencyProperty ForceToSwipeCardProperty =
			DependencyProperty.Register(
				"ForceToSwipeCard",
				typeof(bool),
				typeof(MagneticCardReaderTextBox));

		public static readonly DependencyProperty CharacterSourceProperty =
			DependencyProperty.Register(
				"CharacterSource",
				typeof(CharacterSource),
				typeof(MagneticCardReaderTextBox),
				new FrameworkPropertyMetadata(OnCharacterSourceChanged));

		public static readonly DependencyProperty CardVersionProperty =
			DependencyProperty.Register(
				"CardVersion",
				typeof(int),
				typeof(MagneticCardReaderTextBox));

		private readonly DispatcherTimer _validationTimer;
		private readonly StringBuilder _buffer;
		private readonly ISystemIdCardParser _idCardParser;

		/// <summary>
		/// Holds the source that OnCharInput is attached to, so it can be detached when the
		/// property changes.
		/// </summary>
		private CharacterSource _subscribedCharacerSource;

		public MagneticCardReaderTextBox()
		{
			// Passing true runs the handler even when another handler has already marked the event
			// handled.
			AddHandler(
				System.Windows.Input.CommandManager.PreviewCanExecuteEvent,
				new CanExecuteRoutedEventHandler(MagneticCardReaderTextBox_PreviewCanExecute),
				true);

			_validationTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(1000) };
			_validationTimer.Tick += ValidationTimerElapsed;

			_buffer = new StringBuilder();
			_idCardParser = new SystemIdCardParser();
		}

		/// <summary>
		/// Gets or sets the character source for the <see cref="MagneticCardReaderTextBox" />.
		/// </summary>
		/// <value>A <see cref="CharacterSource" />, which represents the character source from which the text box gets characters.</value>
		public CharacterSource CharacterSource
		{
			get { return (CharacterSource)GetValue(CharacterSourceProperty); }
			set { SetValue(CharacterSourceProperty, value); }
		}

		/// <summary>
		/// Gets or sets a value indicating whether magnetic card must be swiped to capture info,
		/// or typing the characters is enough.
		/// </summary>
		public bool ForceToSwipeCard
		{
			get { return (bool)GetValue(ForceToSwipeCardProperty); }
			set { SetValue(ForceToSwipeCardProperty, value); }
		}

		/// <summary>
		/// Gets or sets the card version.
		/// </summary>
		public int CardVersion
		{
			get { return (int)GetValue(CardVersionProperty); }
			set { SetValue(CardVersionProperty, value); }
		}

		private static void OnCharacterSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var textBox = (MagneticCardReaderTextBox)d;
			textBox.OnCharacerSourceChanged();
		}

		private void OnCharacerSourceChanged()
		{
			// Detaching from the old source first keeps OnCharInput attached to at most one
			// source.
			if (_subscribedCharacerSource != null)
			{
				_subscribedCharacerSource.CharInput -= OnCharInput;
			}

			if (CharacterSource != null)
			{
				CharacterSource.CharInput += OnCharInput;
			}
			_subscribedCharacerSource = CharacterSource;
		}

		private void OnCharInput(object sender, CharInputEventArgs e)
		{
			if (ForceToSwipeCard)
			{
				StartValidationTimer();
				_buffer.Append(e.InputChar);
			}
			else
			{
				// The character goes through TextCompositionManager, so the box handles it like
				// typed input.
				TextCompositionManager.StartComposition(new TextComposition(InputManager.Current, this, e.InputChar.ToString()));
				TryParseAndAssignCardInfo(Text);
			}
		}

		private void StartValidationTimer()
		{
			// A running timer is not restarted, so the window is measured from the first buffered
			// character, not the last.
			if (!_validationTimer.IsEnabled)
			{
				_validationTimer.Start();
			}
		}

		private void MagneticCardReaderTextBox_PreviewCanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			// Clipboard commands are blocked only while swiping is forced, so card text cannot be
			// pasted or typed in by other means.
			if (ForceToSwipeCard &&
				(e.Command == ApplicationCommands.Cut || e.Command == ApplicationCommands.Copy || e.Command == ApplicationCommands.Paste))
			{
				e.Handled = true;
				e.CanExecute = false;
			}
		}

		private void ValidationTimerElapsed(object sender, EventArgs e)
		{
			// Stopping makes each tick one-shot; the next character opens a new window.
			_validationTimer.Stop();

			TryParseAndAssignCardInfo(_buffer.ToString());

			// The buffer is cleared whether or not parsing succeeded, so leftovers never join the
			// next swipe.
			_buffer.Clear();
		}

		private void TryParseAndAssignCardInfo(string text)
		{
			// The MatchRight callback is the only place Text and CardVersion change; it then puts
			// the caret after the new text.
			_idCardParser
				.Parse(text)
				.MatchRight(cardInfo =>
				{
					Text = cardInfo.CardId;
					CardVersion = cardInfo.CardVersion;
					SelectionStart = Text.Length;
				});
		}
	}
}
