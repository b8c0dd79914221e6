/*
 * Defines a command that writes one changed field of an electronic product. CanExecute rejects
 * missing IDs and non-positive field IDs, and it rejects updates where the new value equals the
 * old one. Execute splits the "product;field" ID, converts empty values of fields 4 and 6 to 0,
 * and reduces a single-character value of field 5 to its character code. It then passes the
 * entity, both field IDs and the old and new values to SetElectronicProductGeneralFieldAsync.
 */
using Commands.Base;
using Commands.CmdParameters.Fields;
using Interfaces.Actions;
using Interfaces.Commands;
using Interfaces.Entities.ElectronicProducts;
using static Strings.StringHelper.StringGroups;
using System.Windows.Input;

namespace Commands.ElectronicProducts.ElectronicProducts
{
    public class CmdUpdateElectronicProductField : CmdBase, ICommand
    {
        #region "Constructors"
        public CmdUpdateElectronicProductField()
        {
            this._CanExecuteMethod = OnCanExecute;
            this._ExecuteMethod = OnExecute;
        }
        #endregion

        #region "Public methods"
        public bool OnCanExecute(object parameter)
        {
            // A hard cast: null gives false through the next check, but another parameter type
            // throws InvalidCastException.
            ICmdParamsUpdateEntityField Values = (CmdParamsUpdateEntityField)parameter;

            if (Values == null) return false;
            if (Values.ID == null) return false;
            if (Values.ID == string.Empty) return false;
            if (Values.IDField <= 0) return false;

            // When NewValue is a bool, OldValue is unboxed as a bool too. A null or non-bool
            // OldValue throws here, so callers must supply both values with the same type.
            if (Values.NewValue is bool)
            {
                bool NewValue;
                bool OldValue;

                NewValue = (bool)Values.NewValue;
                OldValue = (bool)Values.OldValue;

                if (NewValue == OldValue) return false;
            }
            // Strings are compared by content. OldValue must be a string or null, or the cast
            // throws.
            if (Values.NewValue is string)
            {
                string NewValue;
                string OldValue;

                NewValue = (string)Values.NewValue;
                OldValue = (string)Values.OldValue;

                if (NewValue == OldValue) return false;
            }
            else
            {
                // For any type other than string, including bool after the check above, object ==
                // compares references, so two separately boxed equal values still count as a
                // change.
                if (Values.NewValue == Values.OldValue) return false;
            }
            return true;
        }

        public void OnExecute(object parameter)
        {
            if (OnCanExecute(parameter) == false) return;

            ICmdParamsUpdateEntityField Values = (CmdParamsUpdateEntityField)parameter;

            // For example, ID "7;2" gives IDElectronicProduct 7 and IDField 2. The ID must contain
            // a semicolon with an integer on each side, or Substring or int.Parse throws.
            int Index = Values.ID.IndexOf(";");

            int IDElectronicProduct = int.Parse(Values.ID.Substring(0, Index));
            int IDField = int.Parse(Values.ID.Substring(Index + 1, Values.ID.Length - (Index + 1)));

            object NewValue = Values.NewValue;
            object OldValue = Values.OldValue;


            // For fields 4 and 6 a null or empty new value is replaced by the integer 0. NewValue
            // must be a string here, or the cast throws.
            if (Values.IDField == 6 || Values.IDField == 4)
            {
                if (string.IsNullOrEmpty((string)NewValue))
                    NewValue = 0;
            }
            // Trims the last or two characters from the version field string value, without this CLIQ
            // rejects the data.
            if (Values.IDField == 5)
            {
                // If the version label occurs in the text, reading starts one character past the
                // end of the label. Otherwise it starts at 0.
                int IndexOfNewValue = ((string)Values.NewValue).IndexOf(StringGroup_ASIC2ElectronicProductCard.Version);
                string Property = "";

                if (IndexOfNewValue < 0)
                    IndexOfNewValue = 0;
                else
                    IndexOfNewValue = IndexOfNewValue + StringGroup_ASIC2ElectronicProductCard.Version.Length + 1;

                Property = ((string)Values.NewValue).Substring(IndexOfNewValue, ((string)Values.NewValue).Length - IndexOfNewValue);
                Property = Property.Split('(')[0];
                Property = Property.Trim();
                // The text is cut at the first '(' and trimmed. If exactly one character remains,
                // it is replaced by its UTF-16 code as a decimal string: "A (x)" becomes "65".
                // Longer text leaves NewValue as it was.
                if (Property.Length == 1)
                {
                    NewValue = ((short)Property[0]).ToString();
                }

                // The old value goes through the same steps, so both sides of the update use the
                // same form. OldValue must also be a non-null string for field 5.
                IndexOfNewValue = ((string)Values.OldValue).IndexOf(StringGroup_ASIC2ElectronicProductCard.Version);
                Property = "";

                if (IndexOfNewValue < 0)
                    IndexOfNewValue = 0;
                else
                    IndexOfNewValue = IndexOfNewValue + StringGroup_ASIC2ElectronicProductCard.Version.Length + 1;

                Property = ((string)Values.OldValue).Substring(IndexOfNewValue, ((string)Values.OldValue).Length - IndexOfNewValue);
                Property = Property.Split('(')[0];
                Property = Property.Trim();
                if (Property.Length == 1)
                {
                    OldValue = ((short)Property[0]).ToString();
                }
            }

            // Process command action
            ActionManager.ElectronicProductActions.SetElectronicProductGeneralFieldAsync((IElectronicProduct)Values.Entity, IDField, Values.IDField, OldValue, NewValue);
        }
        #endregion
    }
}
