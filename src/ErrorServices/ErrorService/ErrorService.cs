/*
 * Turns numeric error codes from several subsystems into text for display, and shows text to the
 * user through a message dialog. Each Get...ErrorMessage method switches on the code against
 * constants in Strings.StringHelper.StringGroups.StringGroup_ErrorCodes and picks a matching
 * member of StringGroup_ErrorCodesMessages. Most branches produce "(code) - text". A few codes
 * insert one runtime value taken from extraData, which callers can build with the BuildErrorParams
 * overloads before asking for the message. Only ShowError touches the UI: it obtains the dialog
 * from the class factory on first use and reuses it, so a string built by any lookup method can be
 * passed straight to it.
 */
using System;

namespace ErrorServices.ErrorService
{
    /// <summary>
    /// The only state is the factory and the lazily created dialog. The string lookups can
    /// therefore be called on any instance, and before ShowError has ever run, without a dialog
    /// being created.
    /// </summary>
    public class ErrorService : Interfaces.Services.IErrorService
    {
        /// <summary>
        /// Cached dialog. It stays null until the MessageDialog getter first runs and is then kept
        /// for the lifetime of the instance. Nothing in this class resets it, so one dialog object
        /// serves every later ShowError call on this service.
        /// </summary>
        private Interfaces.Dialogs.IMessageDialog _MessageDialog = null;
        /// <summary>
        /// Lazy accessor. The first read asks the factory's Dialogs group for a new message dialog
        /// and stores it in _MessageDialog. Later reads return the stored object. Reading this
        /// property is what triggers dialog creation, so constructing the service or calling only
        /// the message lookups never reaches the dialog side.
        /// </summary>
        private Interfaces.Dialogs.IMessageDialog MessageDialog
        {
            get
            {
                // The null test is the only guard. If GenerateMessageDialog returned null, the
                // field would stay null and the factory would be asked again on the next read
                // instead of the result being cached.
                if (this._MessageDialog == null)
                {
                    // Reads the _ClassFactory field directly. A null factory, or a null Dialogs
                    // group, therefore throws NullReferenceException here at the first ShowError
                    // and not at construction time.
                    this._MessageDialog = this._ClassFactory.Dialogs.GenerateMessageDialog();
                }
                // Returns the cached object, so any state the dialog keeps carries over from one
                // ShowError call to the next.
                return this._MessageDialog;
            }
        }

        /// <summary>
        /// Factory passed to the constructor. Its Dialogs group supplies the message dialog. The
        /// field is assigned once in the constructor and never replaced afterwards.
        /// </summary>
        private Interfaces.ClassFactory.IClassFactory _ClassFactory = null;
        /// <summary>
        /// Read-only view of the same factory reference held in _ClassFactory. It has no setter, so
        /// the factory cannot be swapped after construction.
        /// </summary>
        private Interfaces.ClassFactory.IClassFactory ClassFactory
        {
            get
            {
                return this._ClassFactory;
            }
        }

        /// <summary>
        /// Only stores the factory. It performs no validation and creates nothing, so both the cost
        /// and any failure of building a dialog are deferred to the first ShowError call.
        /// </summary>
        public ErrorService(Interfaces.ClassFactory.IClassFactory classFactory)
        {
            this._ClassFactory = classFactory;
        }

        /// <summary>
        /// Hands the text unchanged to the cached dialog's ShowError, creating that dialog on the
        /// first call. A typical flow passes a lookup result here. For example,
        /// ShowError(GetCLIQAPIServiceErrorMessage(12)) would display "(12) - " followed by the
        /// CLIQAPI_UnknownError text.
        /// </summary>
        public void ShowError(string message)
        {
            this.MessageDialog.ShowError(message);
        }

        /// <summary>
        /// Maps an XML validation code to text. Two codes return fixed text.
        /// XMLValidation_XMLContentIssues inserts extraData[0] into a format string. Any other code
        /// falls through to the unknown-error text. Every branch keeps the number in front, so an
        /// unlisted 17 gives "(17) - " plus XMLValidation_UnknownError.
        /// </summary>
        public string GetXMLValidationErrorMessage(int errorCode, object[] extraData = null)
        {
            // The case labels are members of StringGroup_ErrorCodes. A C# switch on int accepts
            // only constant labels with distinct values. These members must therefore be
            // compile-time constants, and two of them sharing a value in the same switch would
            // stop the method from compiling.
            switch (errorCode)
            {
                // Fixed text. extraData is not read in this branch, so the default null is fine.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.XMLValidation_XMLContentNotLoaded:
                    // Built by plain concatenation: the code's int.ToString() sits between "(" and
                    // ") - ", followed by the message. For a code of 2 and a message "M", the
                    // result would be "(2) - M".
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.XMLValidation_XMLContentNotLoaded;
                // Also fixed text. Like the previous branch, it may be called without extraData.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.XMLValidation_AddSchemaReference:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.XMLValidation_AddSchemaReference;
                // The only branch in this method that reads extraData. Callers must pass an array
                // with at least one element. With the default null, indexing throws
                // NullReferenceException, and an empty array throws IndexOutOfRangeException. The
                // message member used is XMLValidation_IssueValidating, not one named after this
                // case.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.XMLValidation_XMLContentIssues:
                    return "(" + errorCode.ToString() + ") - " + String.Format(Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.XMLValidation_IssueValidating, extraData[0]);
                     
                // Any code not listed above lands here, including zero and negative values.
                // int.ToString keeps the minus sign, so -3 gives "(-3) - " plus the unknown-error
                // text, and the number can still be traced.
                default:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.XMLValidation_UnknownError;
            }
        }

        /// <summary>
        /// Translates codes from the Com and Sec API layers in four blocks. ERR_TWL_* codes map to
        /// ComAPI_* texts, mixed-case ERR_* codes map to further ComAPI_* texts, upper-case ERR_*
        /// codes map to SECAPI_* texts, and a final block maps to GENERALAPI_* texts. Every branch,
        /// including the default, returns "(code) - text". extraData is accepted only to match the
        /// other lookups; no branch reads it, so null is fine.
        /// </summary>
        public string GetComSecAPIServiceErrorMessage(int errorCode, object[] extraData=null)
        {
            // The switch compares the code against constants, so the order of the cases does not
            // affect which one matches; the grouping only aids reading. Adding a code means adding
            // a case with a new constant whose value does not collide with any label already here,
            // plus a message member to pair with it.
            switch(errorCode)
            {

                // ERR_TWL_* codes from here through ERR_TWL_PINDisabled use the
                // ComAPI_Authentication_* texts, one text per code.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_CmdErr:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_Authentication_CmdErr;
                // ERR_TWL_AuthErr is a different constant from ERR_AuthError and
                // ERR_AUTHENTICATIONFAILED further down. Each of the three has its own label and
                // its own message member, so they can show different text.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_AuthErr:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_Authentication_AuthErr;
                // ERR_TWL_MACErr is paired with ComAPI_Authentication_MACErr, while the separate
                // ERR_MACError and ERR_MACNOTCORRECT below use ComAPI_MACError and
                // SECAPI_MACNOTCORRECT.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_MACErr:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_Authentication_MACErr;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_KeyNotAth:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_Authentication_KeyNotAuth;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_NotInSched:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_Authentication_NotInSched;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_BadFCode:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_Authentication_BadFCode;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_WrongMode:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_Authentication_WrongMode;
                // ERR_TWL_NoQuartz is separate from ERR_NoQuartz below. This one maps to the
                // Authentication text rather than ComAPI_NoQuartz, so the two codes can display
                // different messages.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_NoQuartz:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_Authentication_NoQuartz;
                // Likewise, ERR_TWL_TimeNotSet and the later ERR_TimeNotSet are distinct labels
                // using ComAPI_Authentication_TimeNotSet and ComAPI_TimeNotSet respectively.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_TimeNotSet:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_Authentication_TimeNotSet;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_NATFull:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_Authentication_NATFull;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_PINDisabled:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_Authentication_PINDisabled;
                // From ERR_TWL_CannotAdd through ERR_TWL_MemCks, the texts drop the Authentication
                // part and use plain ComAPI_* members with the same suffix as the constant.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_CannotAdd:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_CannotAdd;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_OutOfMem:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_OutOfMem;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_InvalidIndex:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_InvalidIndex;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_MustRd:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_MustRd;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_DataErr:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_DataErr;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_DeletedItem:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_DeletedItem;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_WriteErr:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_WriteErr;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_MemCks:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_MemCks;
                // ERR_TWL_NotPresent through ERR_TWL_NoSysKey map to ComAPI_Communication_* texts,
                // again matched by suffix.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_NotPresent:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_Communication_NotPresent;
                // The ERR_TWL_Rcv* codes here parallel ERR_RcvAdr, ERR_RcvCks and the other
                // ERR_Rcv* codes in the next block, but these use ComAPI_Communication_* members
                // and those use plain ComAPI_* members.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_RcvNAR:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_Communication_RcvNAR;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_RcvTmo:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_Communication_RcvTmo;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_RcvKey:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_Communication_RcvKey;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_RcvAdr:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_Communication_RcvAdr;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_RcvMrk:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_Communication_RcvMrk;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_RcvLen:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_Communication_RcvLen;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_RcvCks:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_Communication_RcvCks;
                // The ERR_TWL_Snd* codes here also have variants suffixed 2 a few cases down. Each
                // variant is its own constant and its own message.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_SndTmo:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_Communication_SndTmo;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_SndKey:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_Communication_SndKey;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_SndLen:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_Communication_SndLen;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_SndCks:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_Communication_SndCks;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_Busy:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_Communication_Busy;
                // ERR_TWL_NoSysKey is distinct from ERR_NonSysKey in the next block; each maps to
                // a different message member.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_NoSysKey:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_Communication_NoSysKey;
                // The ...2 variants reuse the names of the earlier ERR_TWL_Snd* codes but are
                // separate constants with their own ComAPI_*2 texts. Their values must differ from
                // ERR_TWL_SndTmo and the others, or the switch will not compile.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_SndTmo2:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_SndTmo2;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_SndKey2:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_SndKey2;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_SndLen2:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_SndLen2;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWL_SndCks2:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_SndCks2;

                // Start of the mixed-case ERR_* block. These codes map to ComAPI_* texts whose
                // suffix matches the constant name, without the TWL part.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_Attempts:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_Attempts;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_AuthError:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_AuthError;
                // ERR_BadPDPort and ERR_BadPort are separate labels with separate texts; they are
                // two distinct codes.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_BadPDPort:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_BadPDPort;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_BadPort:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_BadPort;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_CKAuthErr:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_CKAuthErr;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_CommError:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_CommError;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_DataError:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_DataError;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_DldDle:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_DldDle;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_DldFwe:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_DldFwe;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_HandleInUse:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_HandleInUse;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_InitErr:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_InitErr;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_InvalidMethod:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_InvalidMethod;
                // The ERR_Lbl* codes from here through ERR_LblObe each map to the ComAPI_Lbl*
                // member with the same suffix. None of them reads extraData.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_LblAde:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_LblAde;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_LblDck:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_LblDck;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_LblDde:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_LblDde;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_LblDec:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_LblDec;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_LblDih:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_LblDih;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_LblDil:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_LblDil;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_LblDoe:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_LblDoe;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_LblDsu:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_LblDsu;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_LblDud:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_LblDud;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_LblDue:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_LblDue;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_LblDuf:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_LblDuf;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_LblOae:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_LblOae;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_LblObe:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_LblObe;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_LengthError:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_LengthError;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_MACError:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_MACError;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_NoAction:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_NoAction;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_NoElement:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_NoElement;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_NoHandle:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_NoHandle;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_NoInstance:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_NoInstance;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_NonSysKey:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_NonSysKey;
                // ERR_NoQuartz uses ComAPI_NoQuartz, unlike ERR_TWL_NoQuartz above, which uses the
                // Authentication text.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_NoQuartz:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_NoQuartz;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_NoSecApiErr:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_NoSecApiErr;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_NotReg:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_NotReg;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_NotSchedBan:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_NotSchedBan;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_NullCharInSID:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_NullCharInSID;
                // ERR_PortInUse and ERR_PortNotOpen here are separate from ERR_COMPORTNOTOPENED in
                // the general block. That later code uses a GENERALAPI_* member, so
                // similar-sounding conditions can show different text depending on which layer
                // raised the code.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_PortInUse:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_PortInUse;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_PortNotOpen:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_PortNotOpen;
                // ERR_RcvAdr through ERR_RcvTmo, and ERR_SndTmo below, mirror names from the
                // ERR_TWL_* block but are separate constants mapped to plain ComAPI_* texts.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_RcvAdr:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_RcvAdr;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_RcvCks:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_RcvCks;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_RcvKey:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_RcvKey;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_RcvLen:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_RcvLen;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_RcvMrk:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_RcvMrk;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_RcvTmo:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_RcvTmo;
                // ERR_SecApiNil maps to ComAPI_SecApiNil. The related ERR_NoSecApiErr above and
                // ERR_SECAPINOTINITIALIZED in the general block are separate codes with their own
                // texts.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_SecApiNil:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_SecApiNil;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_SndTmo:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_SndTmo;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TimeNotSet:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_TimeNotSet;
                // ERR_UnKnown and ERR_UnknownErr are explicit codes with their own texts. They are
                // not the default branch, which supplies ComSecAPI_UnknownError for any code that
                // is not listed.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_UnKnown:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_UnKnown;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_UnknownErr:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_UnknownErr;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_VerUnd:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_VerUnd;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_WrongEncMode:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_WrongEncMode;
                // ERR_WrongFW, ERR_WrongFWHW and ERR_WrongHW are three distinct codes, each with a
                // separate message member.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_WrongFW:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_WrongFW;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_WrongFWHW:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_WrongFWHW;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_WrongHW:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_WrongHW;
                // ERR_WrongMode here and ERR_WRONGMODE in the SECAPI block differ only in letter
                // case. C# names are case-sensitive, so they are two constants, and they must hold
                // different values for both labels to compile in this one switch.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_WrongMode:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_WrongMode;
                // ERR_WrongPIN is separate from ERR_CHARACTERNOTALLOWEDINPIN and
                // ERR_PINORPUKLENGTHNOTVALID in the general block; each has its own text.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_WrongPIN:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComAPI_WrongPIN;


                // Upper-case ERR_* block. Each constant maps to the SECAPI_* member with the same
                // suffix, which is how a maintainer finds the text for a code here.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_AASOFTINFORMATIONNOTFOUND:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_AASOFTINFORMATIONNOTFOUND;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_AASOFTONLYENABLEAAKEYS:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_AASOFTONLYENABLEAAKEYS;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_ADDDATARESTOREDPREVIOUSDATA:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_ADDDATARESTOREDPREVIOUSDATA;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_AESCANONLYBEREQUESTFORREMOTEPD:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_AESCANONLYBEREQUESTFORREMOTEPD;
                // ERR_AUTHENTICATIONFAILED and ERR_AUTHENTICATIONVERIFICATIONFAILED are two codes
                // with two texts, both separate from the ComAPI authentication codes above.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_AUTHENTICATIONFAILED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_AUTHENTICATIONFAILED;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_AUTHENTICATIONVERIFICATIONFAILED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_AUTHENTICATIONVERIFICATIONFAILED;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_BUFFERLENGTHFORRETURNDATATOOSHORT:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_BUFFERLENGTHFORRETURNDATATOOSHORT;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_CANTDELETESYSTEMKEYINUSE:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_CANTDELETESYSTEMKEYINUSE;
                // ERR_CONNECTIONFAILED, ERR_CONNECTIONNOTOPENNED and ERR_CONNECTIONTODBFAILED each
                // keep their own text, so the displayed message tells the three apart as well as
                // the number does.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_CONNECTIONFAILED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_CONNECTIONFAILED;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_CONNECTIONNOTOPENNED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_CONNECTIONNOTOPENNED;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_CONNECTIONTODBFAILED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_CONNECTIONTODBFAILED;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_CREATINFENCRYPTIONMETHODFAILED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_CREATINFENCRYPTIONMETHODFAILED;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_CRYPTOMETHODNAMENOTVALID:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_CRYPTOMETHODNAMENOTVALID;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_CSOFTONLYENABLECKEYS:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_CSOFTONLYENABLECKEYS;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_DATABASEMUSTBEEMPTY:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_DATABASEMUSTBEEMPTY;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_DBTABLESCREATIONFAILED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_DBTABLESCREATIONFAILED;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_DSOFTONLYENABLEDKEYS:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_DSOFTONLYENABLEDKEYS;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_EXPORTCLASSICTOREMOTESYSTEMNOTSUPPORTED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_EXPORTCLASSICTOREMOTESYSTEMNOTSUPPORTED;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_EXPORTREMOTETOCALSSISCSYSTEMNOTSUPPORTED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_EXPORTREMOTETOCALSSISCSYSTEMNOTSUPPORTED;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_FAILEDCRATEKRM:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_FAILEDCRATEKRM;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_FAILEDCREATEENCRYPTIONMETHOD:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_FAILEDCREATEENCRYPTIONMETHOD;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_FAILEDDELETEITEM:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_FAILEDDELETEITEM;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_FAILEDENABLESYSTEMKEY:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_FAILEDENABLESYSTEMKEY;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_FAILEDINSERTDATAROW:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_FAILEDINSERTDATAROW;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_FAILEDTOIMPORTITEMS:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_FAILEDTOIMPORTITEMS;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_FILEMACCHECKFAILED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_FILEMACCHECKFAILED;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_FILEOPENFAILED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_FILEOPENFAILED;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_FILEPADDINGNOTCORRECT:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_FILEPADDINGNOTCORRECT;
                // The three ERR_GETDATAREPORTS* codes split wrong data, wrong data plus encryption
                // key, and wrong encryption key into separate labels and texts.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_GETDATAREPORTSWRONGDATA:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_GETDATAREPORTSWRONGDATA;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_GETDATAREPORTSWRONGDATAANDENCRYPTIONKEY:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_GETDATAREPORTSWRONGDATAANDENCRYPTIONKEY;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_GETDATAREPORTSWRONGENCRYPTIONKEY:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_GETDATAREPORTSWRONGENCRYPTIONKEY;
                // The ERR_GROUP* codes from here through ERR_GROUPSECRETDATANOTFOUND are
                // independent labels. Matching is by exact value, never by name prefix.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_GROUPALREADYEXISTS:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_GROUPALREADYEXISTS;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_GROUPMISSING:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_GROUPMISSING;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_GROUPNOTFOUND:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_GROUPNOTFOUND;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_GROUPSECRETDATANOTFOUND:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_GROUPSECRETDATANOTFOUND;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_IMPORTCLASSICTOREMOTESYSTEMNOTSUPPORTED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_IMPORTCLASSICTOREMOTESYSTEMNOTSUPPORTED;
                // The three ERR_IMPORTFILE*CORRUPTED codes are distinct, so a corrupted file,
                // corrupted data and a corrupted header each produce a different message.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_IMPORTFILECORRUPTED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_IMPORTFILECORRUPTED;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_IMPORTFILEDATACORRUPTED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_IMPORTFILEDATACORRUPTED;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_IMPORTFILEHEADERCORRUPTED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_IMPORTFILEHEADERCORRUPTED;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_IMPORTFILENOTADDRESSEDTOSYSTEM:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_IMPORTFILENOTADDRESSEDTOSYSTEM;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_IMPORTREMOTETOCALSSISCSYSTEMNOTSUPPORTED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_IMPORTREMOTETOCALSSISCSYSTEMNOTSUPPORTED;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_INPUTFILEOPENFAILED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_INPUTFILEOPENFAILED;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_INVALIDKEYSECRETDATALENGTH:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_INVALIDKEYSECRETDATALENGTH;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_INVALIDKIDPARAMETER:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_INVALIDKIDPARAMETER;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_INVALIDMETHODFORDB:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_INVALIDMETHODFORDB;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_INVALIDRANDOMKEYLENGTH:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_INVALIDRANDOMKEYLENGTH;
                // The ERR_KEY* and ERR_KEYSYSTEM* codes that follow each map by suffix to a
                // SECAPI_* member. ERR_KEYSYSTEMNOTFOUND is also separate from
                // ERR_RECEIVERKEYSYSTEMNOTFOUND and ERR_SENDERKEYSYSTEMNOTFOUND further down.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_KEYALREADYEXIST:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_KEYALREADYEXIST;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_KEYCHECKFAILED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_KEYCHECKFAILED;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_KEYNOTFOUND:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_KEYNOTFOUND;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_KEYSYSTEMALREADYEXIST:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_KEYSYSTEMALREADYEXIST;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_KEYSYSTEMMKSORLSNOTFOUND:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_KEYSYSTEMMKSORLSNOTFOUND;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_KEYSYSTEMNOTFOUND:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_KEYSYSTEMNOTFOUND;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_KFWONLYAVAILABLEFORAESDB:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_KFWONLYAVAILABLEFORAESDB;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_KGRNOTINCLUDED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_KGRNOTINCLUDED;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_MACNOTCORRECT:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_MACNOTCORRECT;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_MKSSYSTEMEXISTSINDB:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_MKSSYSTEMEXISTSINDB;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_NEEDVALIDSYSTEMKEY:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_NEEDVALIDSYSTEMKEY;
                // ERR_NOCOMAPI is separate from ERR_COMAPINOTINITIALIZED in the general block. One
                // uses SECAPI_NOCOMAPI and the other GENERALAPI_COMAPINOTINITIALIZED.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_NOCOMAPI:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_NOCOMAPI;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_NOKA1FOUNDFORKEY:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_NOKA1FOUNDFORKEY;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_NOKA3FOUNDFORKEY:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_NOKA3FOUNDFORKEY;
                // ERR_NOSYSTEMKEYONPDPORT1 and ERR_WRONGSYSTEMKEYONPDPORT1 below are distinct
                // codes with distinct texts.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_NOSYSTEMKEYONPDPORT1:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_NOSYSTEMKEYONPDPORT1;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_NOTVALIDSYSTEMKEY:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_NOTVALIDSYSTEMKEY;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_NULLKEYGENERATED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_NULLKEYGENERATED;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_ONLYAAALLOWED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_ONLYAAALLOWED;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_ONLYCLASSICMKSANDREMOTESYSTEMSCANBECONVERTED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_ONLYCLASSICMKSANDREMOTESYSTEMSCANBECONVERTED;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_OUTOFRANGESYSTEMKEY:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_OUTOFRANGESYSTEMKEY;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_OUTPUTFILEOPENFAILED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_OUTPUTFILEOPENFAILED;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_PAPERKEYDATATOOSHORT:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_PAPERKEYDATATOOSHORT;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_PAPERKEYPRINTFAILED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_PAPERKEYPRINTFAILED;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_PROGKRMFAILED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_PROGKRMFAILED;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_RANDOMDATAGENERATIONFAILED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_RANDOMDATAGENERATIONFAILED;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_RANDOMNUMBERR1TOOSHORT:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_RANDOMNUMBERR1TOOSHORT;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_RECEIVERKEYSYSTEMNOTFOUND:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_RECEIVERKEYSYSTEMNOTFOUND;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_REQKCALLONLYALLOWEDFORAAANDDSOFT:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_REQKCALLONLYALLOWEDFORAAANDDSOFT;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_REQRNFAILED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_REQRNFAILED;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_RETURNVALUENOTSPECIFIED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_RETURNVALUENOTSPECIFIED;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_SECRETDBTABLESALREADYEXISTS:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_SECRETDBTABLESALREADYEXISTS;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_SECRETDBTABLESNOTEXIST:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_SECRETDBTABLESNOTEXIST;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_SENDERKEYSYSTEMNOTFOUND:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_SENDERKEYSYSTEMNOTFOUND;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_SOFTORSYSKEYNOTALLOWED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_SOFTORSYSKEYNOTALLOWED;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_SYSTEMCANONLYBECONVERTEDTOCLASSICMKSORREMOTE:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_SYSTEMCANONLYBECONVERTEDTOCLASSICMKSORREMOTE;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_SYSTEMISNOTREMOTEANDDONTINCLUDEKGR:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_SYSTEMISNOTREMOTEANDDONTINCLUDEKGR;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_SYSTEMKEYNOTENABLED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_SYSTEMKEYNOTENABLED;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_SYSTEMKEYPROGRAMFAILED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_SYSTEMKEYPROGRAMFAILED;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TOOMANYGROUPSREQUESTED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_TOOMANYGROUPSREQUESTED;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_TWOMASTERSYSKEYSNEEDED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_TWOMASTERSYSKEYSNEEDED;
                // ERR_UNKNOWEXCEPTION is a listed code with its own SECAPI text, so it does not
                // reach the default branch.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_UNKNOWEXCEPTION:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_UNKNOWEXCEPTION;
                // Upper-case counterpart of ERR_WrongMode above, mapped to SECAPI_WRONGMODE. Its
                // value must differ from that constant.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_WRONGMODE:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_WRONGMODE;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_WRONGPORT:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_WRONGPORT;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_WRONGSYSTEMKEYONPDPORT1:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_WRONGSYSTEMKEYONPDPORT1;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_WRONGTARGET:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.SECAPI_WRONGTARGET;


                // Last block: general API checks mapped to GENERALAPI_* texts with matching
                // suffixes.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_CLIQLISTSIZESLENGTHNOTVALID:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.GENERALAPI_CLIQLISTSIZESLENGTHNOTVALID;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_CLIQOPTIONSCOMPOSE:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.GENERALAPI_CLIQOPTIONSCOMPOSE;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_CLIQOPTIONSLENGTHNOTVALID:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.GENERALAPI_CLIQOPTIONSLENGTHNOTVALID;
                // ERR_COMAPINOTINITIALIZED and ERR_SECAPINOTINITIALIZED below cover the two API
                // layers separately, each with its own text.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_COMAPINOTINITIALIZED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.GENERALAPI_COMAPINOTINITIALIZED;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_COMPORTNOTOPENED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.GENERALAPI_COMPORTNOTOPENED;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_CREATEAADATABASE:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.GENERALAPI_CREATEAADATABASE;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_DATABASENOTOPENED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.GENERALAPI_DATABASENOTOPENED;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_ENCRYPTIONTYPENOTVALID:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.GENERALAPI_ENCRYPTIONTYPENOTVALID;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_MKSNOTVALID:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.GENERALAPI_MKSNOTVALID;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_PINORPUKLENGTHNOTVALID:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.GENERALAPI_PINORPUKLENGTHNOTVALID;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_SECAPINOTINITIALIZED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.GENERALAPI_SECAPINOTINITIALIZED;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_CHARACTERNOTALLOWEDINPIN:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.GENERALAPI_CHARACTERNOTALLOWEDINPIN;
                // ERR_PDPORTNOTVALID uses GENERALAPI_PDPORTNOTVALID and is a separate code from
                // ERR_BadPDPort in the ComAPI block.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_PDPORTNOTVALID:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.GENERALAPI_PDPORTNOTVALID;
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERR_FCODENOTVALIDFORTHISOPERATION:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.GENERALAPI_FCODENOTVALIDFORTHISOPERATION;

                // XLINKAPI_PARSEWAFERDATA is the only label in this method without the ERR_
                // prefix. It still returns the "(code) - " form, here with
                // GENERALAPI_PARSEWAFERDATA.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.XLINKAPI_PARSEWAFERDATA:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.GENERALAPI_PARSEWAFERDATA;
                // Unmatched codes fall back to ComSecAPI_UnknownError but keep their number in the
                // prefix, so an unlisted value such as 123 shows as "(123) - " followed by that
                // text.
                default:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ComSecAPI_UnknownError;
            }
        }

        /// <summary>
        /// Maps client/server firmware-downloader codes. Listed codes return "(code) - text", but
        /// the default returns the unknown-error text alone, without the number. A caller therefore
        /// cannot recover an unlisted code from the string. extraData is not read, so any call,
        /// including one with null, returns without throwing.
        /// </summary>
        public string GetClientServerFirmwareDownloaderErrorMessage(int errorCode, object[] extraData = null)
        {
            switch (errorCode)
            {
                // Each listed code maps to one ClientServerFirmwareDownloader_* member. Matching
                // is by exact value, so the order of the cases does not matter.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.CLIENT_NOT_CONNECTED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ClientServerFirmwareDownloader_ClientNotConnected;

                // Opening and closing the virtual channel are separate codes with separate texts.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERROR_OPENING_VIRTUAL_CHANNEL:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ClientServerFirmwareDownloader_ErrorOpeningVirtualChannel;

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERROR_CLOSING_VIRTUAL_CHANNEL:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ClientServerFirmwareDownloader_ErrorClosingVirtualChannel;

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERROR_TRYING_TO_CONNECT:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ClientServerFirmwareDownloader_ErrorWhileTryingToConnect;

                // The ERROR_SENDING_* codes map to ErrorSending* texts and the matching *_NOT_OK
                // codes map to *NotReceivedOK texts. The pattern covers the downloader hash, the
                // downloader, the firmware hash and the firmware in turn.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERROR_SENDING_DOWNLOADER_HASH:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ClientServerFirmwareDownloader_ErrorSendingDownloaderHash;

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.DOWNLOADER_HASH_NOT_OK:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ClientServerFirmwareDownloader_DownloaderHashNotReceivedOK;

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERROR_SENDING_DOWNLOADER:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ClientServerFirmwareDownloader_ErrorSendingDownloader;

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.DOWNLOADER_NOT_OK:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ClientServerFirmwareDownloader_DownloaderNotReceivedOK;

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERROR_SENDING_FIRMWARE_HASH:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ClientServerFirmwareDownloader_ErrorSendingFirmwareHash;

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.FIRMWARE_HASH_NOT_OK:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ClientServerFirmwareDownloader_FirmwareHashNotReceivedOK;

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.ERROR_SENDING_FIRMWARE:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ClientServerFirmwareDownloader_ErrorSendingFirmware;

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.FIRMWARE_NOT_OK:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ClientServerFirmwareDownloader_FirmwareNotReceivedOK;

                // The last three listed codes concern starting, running and completing the update.
                // Each has its own text.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.CANNOT_START_FIRMWARE_UPDATE:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ClientServerFirmwareDownloader_CannotStartFirmwareUpdate;

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.CLIENT_NOT_UPDATING_FIRMWARE:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ClientServerFirmwareDownloader_ClientIsNotUpdatingTheFirmware;

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.FIRMWARE_NOT_UPDATED_OK:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ClientServerFirmwareDownloader_FirmwareNotUpdatedOK;

                // There is no "(code) - " prefix here, unlike every listed case in this method. An
                // unlisted 99 returns only the ClientServerFirmwareDownloader_UnknownError text.
                default:
                    return Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.ClientServerFirmwareDownloader_UnknownError;
            }
        }


        /// <summary>
        /// Maps DCS service codes. Most cases return fixed text. The cases from
        /// DCS_SERVICE_BAD_REQUEST through DCS_SERVICE_UNKNOWN_ERROR format extraData[0] into their
        /// message, so for those codes extraData must hold at least one element. Two codes are
        /// written as the literals 4031 and 4033 rather than named constants. The default returns
        /// the unknown-error text without the number.
        /// </summary>
        public string GetDCSServiceErrorMessage(int errorCode, object[] extraData = null)
        {
            switch (errorCode)
            {
                // This case and the other fixed-text cases do not read extraData, so they may be
                // called with the default null.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.DCS_SERVICE_CERTIFICATE_OR_PASSWORD_NOT_OK:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_CertificateOrPasswordNotOK;

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.DCS_SERVICE_ZIPPING_FILE_ERROR:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_ErrorZippingFile;

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.DCS_SERVICE_KEY_FW_LENGTH_NOT_VALID:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_KeyFwLengthNotValid;

                // Upload-file failures are split across several codes: generating the body, adding
                // file content, attaching the certificate and sending the POST. Each shows a
                // separate text.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.DCS_SERVICE_GENERATE_UPLOAD_FILE_BODY:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_GenerateUploadFileBody;

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.DCS_SERVICE_ADD_FILE_CONTENT_UPLAD_FILE:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_AddFileContentUploadFile;

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.DCS_SERVICE_ATTACH_CERTIFICATE:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_AttachCertificate;

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.DCS_SERVICE_SEND_POST_UPLOAD_FILE:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_SendPOSTUploadFile;

                // Listing customers and reading the listed content are separate codes with
                // separate texts.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.DCS_SERVICE_GET_CUSTOMER_LIST:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_GetCustomerList;

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.DCS_SERVICE_GET_CUSTOMER_LIST_CONTENT:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_GetCustomerListContent;

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.DCS_SERVICE_GET_DEPLOYMENT_ENVIRONMENTS:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_GetDeploymentEnvironments;

                // This _CONTENT code reuses DCSService_GetDeploymentEnvironments, the same text as
                // the case just above. The two codes produce messages that differ only in the
                // number shown in the prefix.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.DCS_SERVICE_GET_DEPLOYMENT_ENVIRONMENTS_CONTENT:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_GetDeploymentEnvironments;

                // The parse codes for customer and deployment environment each map to their own
                // DCSService_Parse* member.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.DCS_SERVICE_PARSE_CUSTOMER:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_ParseCustomer;

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.DCS_SERVICE_PARSE_DEPLOYMENT_ENVIROMENT:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_ParseDeploymentEnvironment;

                // The codes for creating a system (add content, send POST, retrieve URL id) each
                // map to their own text. The customer, contract and license groups further down
                // follow the same three-way split where present.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.DCS_SERVICE_ADD_CONTENT_WHEN_CREATING_SYSTEM:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_AddContentWhenCreatingSystem;

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.DCS_SERVICE_SEND_POST_WHEN_CREATING_SYSTEM:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_SendPostWhenCreatingSystem;

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.DCS_SERVICE_RETRIEVE_URL_ID_CREATED_SYSTEM:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_RetrieveURLIDCreatedSystem;

                // From here through DCS_SERVICE_UNKNOWN_ERROR, each case passes extraData[0] to
                // String.Format. Null extraData throws NullReferenceException and an empty array
                // throws IndexOutOfRangeException, so callers pass something like
                // BuildErrorParams(detail), which puts detail in slot 0 to fill the placeholder.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.DCS_SERVICE_BAD_REQUEST:
                    return "(" + errorCode.ToString() + ") - " + String.Format(Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_BadRequestResult, extraData[0]);

                // Same rule: only extraData[0] reaches the format call, and later elements are
                // ignored.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.DCS_SERVICE_URI_NOT_FOUND:
                    return "(" + errorCode.ToString() + ") - " + String.Format(Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_URINotFoundResult, extraData[0]);

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.DCS_SERVICE_INTERNAL_SERVER_ERROR:
                    return "(" + errorCode.ToString() + ") - " + String.Format(Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_InternalServerError, extraData[0]);

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.DCS_SERVICE_FORBIDDEN_REQUEST:
                    return "(" + errorCode.ToString() + ") - " + String.Format(Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_ForbiddenRequest, extraData[0]);

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.DCS_SERVICE_METHOD_NOT_ALLOWED:
                    return "(" + errorCode.ToString() + ") - " + String.Format(Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_MethodNotAllowed, extraData[0]);

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.DCS_SERVICE_NOT_SUPPORTED_MEDIA_TYPE:
                    return "(" + errorCode.ToString() + ") - " + String.Format(Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_UnsupportedMediatType, extraData[0]);

                // DCS_SERVICE_UNKNOWN_ERROR is an explicit code that also needs extraData[0]. It
                // is distinct from the default branch, which needs no extra data.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.DCS_SERVICE_UNKNOWN_ERROR:
                    return "(" + errorCode.ToString() + ") - " + String.Format(Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_UnknownErrorResult, extraData[0]);

                // Back to fixed-text cases, which do not read extraData.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.DCS_SERVICE_ADD_CONTENT_WHEN_CREATING_CUSTOMER:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_AddContentWhenCreatingCustomer;

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.DCS_SERVICE_SEND_POST_WHEN_CREATE_CUSTOMER:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_SendPostWhenCreateCustomer;

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.DCS_SERVICE_RETRIEVE_URL_ID_CUSTOMER:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_RetrieveURLIDCustomer;

                // DCS_SERVICE_GET_SYSTEMSLIST and DCS_SERVICE_SYSTEMSLIST_CONTENT map to the
                // send-GET text and the list-content text respectively.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.DCS_SERVICE_GET_SYSTEMSLIST:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_SendGetToGetSystems;

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.DCS_SERVICE_SYSTEMSLIST_CONTENT:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_GetSystemListContent;

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.DCS_SERVICE_ADD_CONTENT_WHEN_CREATING_CONTRACT:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_AddContentWhenCreatingContract;

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.DCS_SERVICE_SEND_POST_WHEN_CREATING_CONTRACT:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_SendToCreateContract;

                // The literal label 4031 maps to the same text as 4033 below. Because case labels
                // must be distinct, no named constant used in this switch may equal 4031 or 4033,
                // or the method will not compile.
                case 4031:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_ErrorParsingLicenseTemplateList;

                // This case sits between the two literal labels in the listing. Its position has
                // no effect on matching.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.DCS_SERVICE_GET_LICENSETEMPLATE_CONTENT:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_GetLicenseTemplateContent;

                // Same message member as the 4031 case, so the two codes differ only in the number
                // shown.
                case 4033:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_ErrorParsingLicenseTemplateList;

                // The license-creation codes map to their own DCSService_* members and do not read
                // extraData.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.DCS_SERVICE_ADD_CONTENT_WHEN_CREATING_LICENSE:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_AddContentWhenCreatingLicense;

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.DCS_SERVICE_SEND_POST_WHEN_CREATE_LICENSE:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_SendToCreateLicense;

                // No numeric prefix here either, and extraData is not read, so an unlisted code
                // never throws and returns only DCSService_UnknownError.
                default:
                    return Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.DCSService_UnknownError;
            }

        }

        /// <summary>
        /// Maps programming-step codes. Unlike the sibling methods, extraData has no default value
        /// here, so callers must pass an argument explicitly. No branch reads it, so null works.
        /// Listed codes are prefixed with their number; the default is not.
        /// </summary>
        public string GetProgrammingErrorMessage(int errorCode, object[] extraData)
        {
            switch (errorCode)
            {
                // Each listed case maps to one Programming_* member. Matching is by exact constant
                // value, not by the order of the cases.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.PROGRAMMING_AA_KEY_TYPE_NOT_VALID:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.Programming_AAKeyTypeNotValid;

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.PROGRAMMING_ASIC_TYPE_NOT_VALID_FOR_THIS_OPERATION:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.Programming_ASICTypeNotValidForThisOperation;

                // The two verification-identity codes split a device not in functional mode from
                // an incorrect identity. Each has its own text.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.PROGRAMMING_VERIFICATION_IDENTITY_ERROR_NOT_IN_FUNCTIONAL_MODE:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.Programming_VerificationIdentityErrorNotInFunctionalMode;

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.PROGRAMMING_VERIFICATION_IDENTITY_ERROR_NOT_CORRECT_IDENTITY:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.Programming_VerificationIdentityErrorNotCorrectIdentity;

                // Missing downloader and missing firmware are separate codes with separate texts.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.PROGRAMMING_DOWNLOADER_NOT_ASSIGNED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.Programming_DownloaderNotAssigned;

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.PROGRAMMING_FIRMWARE_NOT_ASSIGNED:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.Programming_FirmwareNotAssigned;

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.PROGRAMMING_CYLINDER_SIDE_NOT_VALID:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.Programming_CylinderSideNotValid;

                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.PROGRAMMING_CLIQ_KEY_TYPE_NOT_VALID:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.Programming_CKeyTypeNotValid;

                // The cylinder-side consistency code is separate from
                // PROGRAMMING_CYLINDER_SIDE_NOT_VALID above; each has its own message member.
                case Strings.StringHelper.StringGroups.StringGroup_ErrorCodes.PROGRAMMING_CYLINDER_SIDE_CLIQ_GROUP_IDENTITIES_NOT_CONSISTENT:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.Programming_CylinderSideCLIQGroupIdentitiesNotConsistent;

                // Returns Programming_UnknownError without the "(code) - " prefix, so an unlisted
                // 42 yields only that text.
                default:
                    return Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.Programming_UnknownError;
            }
        }

        /// <summary>
        /// Has only a default branch, so every code produces "(code) - " plus CLIQAPI_UnknownError;
        /// for 250 that is "(250) - " followed by that text. The number is the only part that
        /// varies, and extraData is never read.
        /// </summary>
        public string GetCLIQAPIServiceErrorMessage(int errorCode, object[] extraData = null)
        {
            switch (errorCode)
            {
                default:
                    return "(" + errorCode.ToString() + ") - " + Strings.StringHelper.StringGroups.StringGroup_ErrorCodesMessages.CLIQAPI_UnknownError;
            }
        }

        /// <summary>
        /// Wraps one value as element 0, the only slot the message methods read. The parameter is
        /// object, not params, so passing an existing array stores that array itself as element 0.
        /// String.Format would then print the array's type name instead of its contents.
        /// </summary>
        public object[]
            BuildErrorParams(object param1)
        {
            // A new array is built on each call, so callers can keep or change the returned array
            // without affecting other calls.
            return new object[] { param1 };
        }

        /// <summary>
        /// Two-value form: param1 becomes index 0 and param2 index 1. The lookups here read only
        /// index 0, so param2 does not appear in any message they produce.
        /// </summary>
        public object[]
            BuildErrorParams(object param1, object param2)
        {
            return new object[] { param1, param2 };
        }

        /// <summary>
        /// Three-value form, with the same positional order: param1 at 0, param2 at 1, param3 at 2.
        /// Only index 0 is used by the lookups here.
        /// </summary>
        public object[]
            BuildErrorParams(object param1, object param2, object param3)
        {
            return new object[] { param1, param2, param3 };
        }

        /// <summary>
        /// Largest of the four overloads. Passing more than four values means building an object[]
        /// by hand. As with the others, a null argument is stored as a null element, and
        /// String.Format renders it as empty text.
        /// </summary>
        public object[]
            BuildErrorParams(object param1, object param2, object param3, object param4)
        {
            return new object[] { param1, param2, param3, param4 };
        }
    }
}
