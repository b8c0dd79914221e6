/*
 * Holds an identified progress bar's text and finished flag without any percentage value; the ID
 * is fixed at construction and cannot change afterwards.
 */
using Interfaces.UI.ProgressBar;
using System;
using UIModel.Base;

namespace UIModel.ProgressBar
{
	public class UIIndeterministicProgressBar : UIBase, IUIIndeterministicProgressBar
	{
		private Guid _ID;
		private string _Text;
		private bool _IsFinished;


		public UIIndeterministicProgressBar(Guid id)
		{
			_ID = id;
		}

		public Guid ID => _ID;

		public string Text
		{
			get { return _Text; }

			set
			{
				// Comparing first means that assigning the same value again raises no change
				// notification through Changed.
				if (_Text != value)
				{
					_Text = value;

					Changed(nameof(Text));
				}
			}
		}

		public bool IsFinished
		{
			get { return _IsFinished; }
			set
			{
				if (_IsFinished != value)
				{
					_IsFinished = value;

					Changed(nameof(IsFinished));
				}
			}
		}
	}
}
