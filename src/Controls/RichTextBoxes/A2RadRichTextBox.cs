/*
 * Replaces the inherited Document with its own bindable dependency property. Each new value is
 * copied into the underlying RadRichTextBox document. When the control loses focus, the current
 * value is pushed back to the binding source if the binding's trigger is Default or LostFocus.
 */
using System;
using System.Windows;
using System.Windows.Data;
using Telerik.Windows.Controls;
using Telerik.Windows.Documents.Model;

namespace Controls.RichTextBoxes
{
    public class A2RadRichTextBox : RadRichTextBox
    {
        /// <summary>
        /// Default is null. Every value change runs OnDocumentChanged, which is the only route by
        /// which a bound document reaches base.Document.
        /// </summary>
        public static readonly DependencyProperty DocumentProperty = DependencyProperty.Register("Document", typeof(RadDocument), typeof(A2RadRichTextBox), new PropertyMetadata(null, OnDocumentChanged));
        public A2RadRichTextBox() : base()
        {

        }

        public new RadDocument Document
        {
            get
            {
                return (RadDocument)GetValue(DocumentProperty);
            }
            set
            {
                SetValue(DocumentProperty, value);
            }
        }

        public static void OnDocumentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var radRt = (A2RadRichTextBox)d;
            // The instance is cast without a type check, so the property must only be used on
            // A2RadRichTextBox.
            radRt.SetBaseDocument((RadDocument)e.NewValue);
        }

        private void SetBaseDocument(RadDocument document)
        {
            // Reads the value back from DocumentProperty instead of using the parameter; inside
            // the change callback the two are the same object.
            base.Document = (RadDocument)this.GetValue(DocumentProperty);
        }

        protected override void OnInitialized(EventArgs e)
        {
            // The handler is attached in OnInitialized, so it is attached only once per control.
            this.LostFocus += this.OnLostFocus;
            base.OnInitialized(e);
        }

        private void OnLostFocus(object sender, RoutedEventArgs e)
        {
            var be = BindingOperations.GetBinding(this, DocumentProperty);
            if (be != null)
            {
                // Default is handled like LostFocus here. PropertyChanged and Explicit bindings
                // are left to update on their own terms.
                if (be.UpdateSourceTrigger == UpdateSourceTrigger.Default ||
                    be.UpdateSourceTrigger == UpdateSourceTrigger.LostFocus)
                {
                    var bindingExp = BindingOperations.GetBindingExpression(this, DocumentProperty);
                    bindingExp.UpdateSource();
                }
            }
        }
    }
}
