/*
 * Derives from ScrollBar and adds nothing: both constructors are empty and every region is empty,
 * so it behaves as a plain ScrollBar.
 */
using System.Windows;
using System.Windows.Controls.Primitives;

namespace Controls.ScrollBars
{
    public class A2ScrollBar : ScrollBar
    {
        static A2ScrollBar()
        {
        }

        public A2ScrollBar()
        {
        }

        #region Overrides

        #endregion

        #region Event Handler

        #endregion

        #region Dependency-Props Level

        #endregion

        #region Methods

        #endregion
    }
}
