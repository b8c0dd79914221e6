/*
 * Resolves save conflicts, where the stored record changed first, for users, access keys, systems,
 * customers, installations, resellers, downloaders, firmwares, cylinders, keys, key groups, remote
 * devices and electronic product sections. Most handlers encode both values and show them in a
 * conflict dialog. Depending on the answer, they then broadcast the reloaded record, save the
 * on-screen value onto it, or broadcast a field reset. Private per-entity maps turn a numeric
 * field id into a property. Image, date, zone and sides-type conflicts use a dialog without
 * values, while settings and rights conflicts only broadcast and inform. ClassFactory must be set
 * before any call.
 */
using Interfaces.ClassFactory;
using Interfaces.Dialogs;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.Systems;
using Interfaces.Entities.Systems.Cylinders;
using Interfaces.GetFieldResults;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.ConfigurationService;
using Interfaces.Services.Functionality;
using Messages.AAKeyList;
using Messages.CKeyList;
using Messages.CylinderList;
using Messages.ElectronicProducts.Downloaders;
using Messages.ElectronicProducts.ElectronicProducts;
using Messages.ElectronicProducts.Firmwares;
using Messages.Installations;
using Messages.KeyList;
using Messages.RemotePDs;
using Messages.Resellers;
using Messages.Systems;
using Messages.Users;
using MessagesManager.Messages.CKeyList;
using MessagesManager.Messages.Cylinder;
using MessagesManager.Messages.Customization;
using MessagesManager.Messages.ElectronicKey;
using MessagesManager.Messages.ElectronicProducts.Downloaders;
using MessagesManager.Messages.ElectronicProducts.ElectronicProducts;
using MessagesManager.Messages.ElectronicProducts.Firmwares;
using MessagesManager.Messages.Installations;
using MessagesManager.Messages.KeyList;
using MessagesManager.Messages.RemotePDList;
using MessagesManager.Messages.Systems;
using MessagesManager.Messages.Users;
using Strings;
using System;
using System.Threading.Tasks;
using Types;
using Types.Entities.General;
using Types.Entities.Systems;
using Types.MessageDialog;

namespace Actions.Utils
{
    /// <summary>
    /// Static holder for edit-conflict handling. Each entity handler shows a dialog with the stored
    /// value and the on-screen value, then applies the user's choice and sends messages so open
    /// screens refresh. ClassFactory must be assigned before any member here is used, because every
    /// path reaches services through it.
    /// </summary>
    public static class HandlerConflicts
    {
        /// <summary>
        /// Backing field for ClassFactory. It is null until assigned. The handlers, the cached
        /// service manager and MessageDialog all dereference it, so a call made before assignment
        /// throws NullReferenceException; inside most handlers that exception reaches the catch
        /// block and is logged and shown.
        /// </summary>
        private static IClassFactory _ClassFactory;
        /// <summary>
        /// Cache for the ServiceManager property. In this class only ApplicationContextService
        /// reads that property. The other service lookups call
        /// ClassFactory.Managers.ServiceManager() afresh each time, so they follow a replaced
        /// factory while this cache does not.
        /// </summary>
        private static IServiceManager _ServiceManager;
        /// <summary>
        /// Cache for MessageDialog. Only the notice-style handlers use it: installation rights,
        /// email server, DCS settings, preselected electronic products and the generator settings
        /// handler. Each of them shows a single information message after broadcasting.
        /// </summary>
        private static IMessageDialog _MessageDialog;

        /// <summary>
        /// Resolved on first use and cached for the life of the process. It depends on ClassFactory
        /// being set at that point.
        /// </summary>
        public static IMessageDialog MessageDialog
        {
            get
            {
                // The ?? runs the lookup only while the field is null. If GetService returns null,
                // nothing is cached and the lookup is repeated on the next read, and the caller's
                // ShowInformation call then throws NullReferenceException.
                return _MessageDialog ?? (_MessageDialog = ClassFactory.Managers.ServiceManager().GetService<IMessageDialog>());
            }
        }

        /// <summary>
        /// A plain property with no checks. Assigning a new factory changes where dialogs, actions
        /// and message managers come from on the next handler call. MessageDialog and
        /// ServiceManager keep whatever they resolved from the earlier factory.
        /// </summary>
        public static IClassFactory ClassFactory
        {
            get { return _ClassFactory; }
            set { _ClassFactory = value; }
        }

        #region Services

        /// <summary>
        /// Cached after first access, like MessageDialog. Replacing ClassFactory afterwards does
        /// not reset this cache.
        /// </summary>
        private static IServiceManager ServiceManager
        {
            // Same lazy pattern as MessageDialog. It is filled the first time one of these
            // handlers saves: cylinder field, cylinder type, electronic key, remote device, key
            // group or mechanical key. Each of them needs the active system.
            get { return _ServiceManager ?? (_ServiceManager = ClassFactory.Managers.ServiceManager()); }
        }

        /// <summary>
        /// Not cached: each access asks the service manager again, so the active system read
        /// through it is current at the time of the call.
        /// </summary>
        private static IApplicationContextService ApplicationContextService
        {
            // Each of those six handlers reads Systems.OpenedSystems.ActiveSystem through this
            // property at the moment of its save. It then passes that system to
            // ActionManager().SystemActions to get the matching entity actions.
            get { return ServiceManager.GetService<IApplicationContextService>(); }
        }

        #endregion

        #region User
        /// <summary>
        /// Handles a conflict on one text or flag field of a user. reloadUser is the record as
        /// stored now, and newValue is what this screen tried to save. Assigning to the user
        /// parameter changes only the local variable; the caller's reference is not replaced, so
        /// refreshed state reaches other screens only through the messages sent.
        /// </summary>
        public static void HandleUsersEditConflict(Interfaces.Entities.Installation.IUser reloadUser, Interfaces.Entities.Installation.IUser user, int idInstallation, int idUser, int idField, object newValue)
        {
            // Every step from encoding to the final message runs inside this try. An invalid cast,
            // a null member on the reloaded record or a failing save therefore all end in the
            // log-and-show block below, and the method returns normally.
            try
            {

                // Both values go through the same visualize encoder so the dialog compares like
                // with like. The stored side is read from the reloaded record by field id; an id
                // unknown to GetNewFieldValue yields null before encoding.
                object currentValue = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientUsersGetSetValueFieldEncoderDecoder.EncodeValueFieldToVisualize(idField, GetNewFieldValue(idField, reloadUser));
                // The on-screen value is encoded only for display. The save further down receives
                // the raw newValue, not this string, so the dialog text and the saved value can
                // differ in form.
                string virtualize = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientUsersGetSetValueFieldEncoderDecoder.EncodeValueFieldToVisualize(idField, newValue);

                // The dialog takes strings, so the encoded stored value is cast back to string.
                // This assumes the encoder returns a string for every user field id.
                EditConflictDialogResult result = ClassFactory.Dialogs.GenerateEditConflictDialog().ShowEditConflict(EntityType.User, idUser.ToString(), idField, (string)currentValue, virtualize);

                // Only the three listed results have an action. Any other result value leaves the
                // switch with no save and no message.
                switch (result)
                {
                    case EditConflictDialogResult.KeepDBValue:
                        // Nothing is saved on this path. UserUpdatedMessage carries the reloaded
                        // record unchanged, so the value typed on screen is dropped in favour of
                        // the stored one.
                        user = reloadUser;
                        ClassFactory.Managers.MessageManager().Send(new UserUpdatedMessage(user));
                        break;
                    // The reloaded record is the base, so changes made elsewhere to other fields
                    // are kept and only this one field is overwritten. The encoded stored value is
                    // passed on as the previous value for the save.
                    case EditConflictDialogResult.KeepInScreenValue:
                        user = reloadUser;
                        // user and reloadUser now refer to the same object, so this write also
                        // changes the reloaded instance the caller passed in. Example: idField 2
                        // with newValue "new text" sets Name.FirstName on that object, while all
                        // its other fields keep their stored values.
                        SetNewFieldValue(idField, user, newValue);

                        // The save receives the modified reloaded record, both ids, the encoded
                        // stored text as the previous value and the raw on-screen value as the new
                        // one. The update message after it is sent once this call has returned.
                        ClassFactory.Actions.GenerateUserActions().SetUserField(user, idInstallation, idUser, idField, currentValue,
                                            newValue);
                        ClassFactory.Managers.MessageManager().Send(new UserUpdatedMessage(user));
                        break;
                    // Two messages are sent: the first restores the whole record, the second
                    // resets the single edited field. The second casts newValue to string, so a
                    // non-string value on this path would throw and end up in the catch block.
                    case EditConflictDialogResult.Cancel:
                        ClassFactory.Managers.MessageManager().Send(new UserUpdatedCancelConflictMessage(reloadUser));
                        ClassFactory.Managers.MessageManager().Send(new UserFieldCancelUpdateMessage(idField, (string)newValue, reloadUser));
                        break;
                }
            }
            catch (Exception ex)
            {
                // Logging comes before showing, so the exception is recorded even if the display
                // step fails. No message is sent to screens on failure, so an open editor keeps
                // whatever it showed when the conflict started.
                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// Image variant. Images are not compared in the dialog; the simple dialog only asks which
        /// side to keep. The current record is always fetched again from the users service,
        /// whichever choice is made.
        /// </summary>
        public static async void HandleUsersImageEditConflict(Interfaces.Entities.Installation.IUser user, int idInstallation, int idUser, int recordVersion, int idField, object oldImage, object newValue)
        {
            // This method is async void, so the caller gets no Task to await. The caller resumes
            // at the first awaited fetch, which comes after the dialog has already been answered.
            try
            {
                // The dialog is shown before the first await, so this part runs synchronously on
                // the calling thread and the caller waits for the user's answer. The simple dialog
                // returns only the choice; no values are compared.
                EditConflictDialogResult result = ClassFactory.Dialogs.GenerateEditConflictDialog().ShowSimpleEditConflict(EntityType.User, idUser.ToString(), idField, false);

                switch (result)
                {
                    case EditConflictDialogResult.KeepDBValue:
                        // The passed user supplies only Installation.ID and ID here. The record
                        // read from the users service replaces it locally and is broadcast exactly
                        // as stored.
                        user = await ClassFactory.Managers.ServiceManager().GetService<IUsersService>().GetUserByIDAsync(user.Installation.ID, user.ID);

                        ClassFactory.Managers.MessageManager().Send(new UserUpdatedMessage(user));
                        break;
                    // The record is re-read before the image is applied, so the save uses the
                    // RecordVersion and image just loaded rather than those of the stale object.
                    case EditConflictDialogResult.KeepInScreenValue:
                        // This read happens after the user has answered, so it picks up any change
                        // saved by others while the dialog was open.
                        user = await ClassFactory.Managers.ServiceManager().GetService<IUsersService>().GetUserByIDAsync(user.Installation.ID, user.ID);

                        // idField must be 100 for SetNewFieldValue to write the image. With a text
                        // id such as 1, a byte array in newValue fails the string cast and the
                        // catch block handles it.
                        SetNewFieldValue(idField, user, newValue);

                        // The user's current RecordVersion and Image are read after
                        // SetNewFieldValue has already written newValue into Image, so the "old"
                        // image argument is the new image at this point.
                        await ClassFactory.Actions.GenerateUserActions().SetUserImageAsync(user, idInstallation, idUser, user.RecordVersion, user.Image, newValue);
                        // Sent only after the awaited image save has finished, carrying the
                        // refetched record that now holds the new image.
                        ClassFactory.Managers.MessageManager().Send(new UserUpdatedMessage(user));
                        break;
                    case EditConflictDialogResult.Cancel:
                        // Cancel also re-reads the user, so the messages below carry the stored
                        // state rather than the object passed in.
                        user = await ClassFactory.Managers.ServiceManager().GetService<IUsersService>().GetUserByIDAsync(user.Installation.ID, user.ID);
                        // The cancel message receives a clone while the field message receives the
                        // loaded instance, so the two listeners do not share one object.
                        ClassFactory.Managers.MessageManager().Send(new UserUpdatedCancelConflictMessage(user.Clone()));
                        // newValue is passed to this message as an object. The text handler casts
                        // it to string for the same message type.
                        ClassFactory.Managers.MessageManager().Send(new UserFieldCancelUpdateMessage(idField, newValue, user));
                        break;
                }
            }
            catch (Exception ex)
            {
                // Because the method is async void, this catch is where exceptions from the
                // awaited service calls are observed; without it they would be raised on the
                // synchronization context.
                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
            }
        }



        /// <summary>
        /// Maps a user field id to the property on the reloaded record. The ids must match the
        /// numbering used by the user encoder and by SetNewFieldValue. Unknown ids return null.
        /// </summary>
        internal static object GetNewFieldValue(int idField, Interfaces.Entities.Installation.IUser reloadUser)
        {
            // Each id reads one property of the reloaded record. Ids 1 to 5 go through Name, which
            // must be non-null; otherwise a NullReferenceException reaches the calling handler's
            // catch block.
            switch (idField)
            {
                case 1:
                    return reloadUser.Name.Titulation;
                case 2:
                    return reloadUser.Name.FirstName;
                case 3:
                    return reloadUser.Name.Surname;
                case 4:
                    return reloadUser.Name.MiddleName;
                case 5:
                    return reloadUser.Name.Suffix;
                case 6:
                    return reloadUser.Notes;
                case 7:
                    return reloadUser.Language;
                case 8:
                    // Id 8 can be read here but SetNewFieldValue has no case for it, so choosing
                    // the on-screen value leaves Active on the reloaded record unchanged.
                    return reloadUser.Active;
                case 100:
                    // Id 100 returns the image bytes. The image handler does not read through this
                    // map; it refetches the whole user instead.
                    return reloadUser.Image;
            }

            // An unmapped id returns null, which the text handler still passes to the encoder, so
            // the encoder decides how an unknown field is shown. The method is internal, so other
            // code in the assembly can use this map too.
            return null;
        }

        /// <summary>
        /// Writes newValue into the matching property. Casts are unboxing conversions, so the boxed
        /// type must match exactly, for example string for name parts and byte[] for id 100.
        /// Unknown ids do nothing.
        /// </summary>
        private static void SetNewFieldValue(int idField, Interfaces.Entities.Installation.IUser reloadUser, object value)
        {
            // Every mapped id takes a reference type, so a null value is stored as null rather
            // than throwing. A value of another type, such as a boxed int for id 6, throws
            // InvalidCastException.
            switch (idField)
            {
                case 1:
                    reloadUser.Name.Titulation = (string)value;
                    break;
                case 2:
                    reloadUser.Name.FirstName = (string)value;
                    break;
                case 3:
                    reloadUser.Name.Surname = (string)value;
                    break;
                case 4:
                    reloadUser.Name.MiddleName = (string)value;
                    break;
                case 5:
                    reloadUser.Name.Suffix = (string)value;
                    break;
                case 6:
                    reloadUser.Notes = (string)value;
                    break;
                case 7:
                    reloadUser.Language = (string)value;
                    break;
                case 100:
                    // Only this case accepts a byte array. The image handler relies on it by
                    // calling this method with its own field id.
                    reloadUser.Image = (byte[])value;
                    break;
            }
        }
        #endregion

        #region AAKey
        /// <summary>
        /// Access-key conflict handler. Unlike the other handlers it reads the stored field through
        /// the actions layer by installation, key and field id, and does not receive a reloaded
        /// record.
        /// </summary>
        public static void HandleAAKeysEditConflict(Interfaces.Entities.General.IAAKey aaKey, int idInstallation, int idAAKey, int idField, object newValue)
        {
            try
            {
                // The stored field is read once before the dialog. That first read supplies both
                // the stored side shown in the dialog and the previous value passed to a save.
                IGetAAKeyFieldResult currentAAKeyField = ClassFactory.Actions.GenerateAAKeysActions().GetAAKeyField(idInstallation, idAAKey, idField);
                // Uses EncodeValueField, not the visualize variant, so the on-screen side is in
                // stored encoding. The same string is later saved as the new value.
                string virtualize = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientAAKeysGetSetValueFieldEncoderDecoder.EncodeValueField(idField, newValue);

                // Value is an object: the cast throws if the runtime value is not a string.
                EditConflictDialogResult result = ClassFactory.Dialogs.GenerateEditConflictDialog().ShowEditConflict(EntityType.AAKey, idAAKey.ToString(), idField, (string)currentAAKeyField.Value, virtualize);

                // Results other than these three do nothing.
                switch (result)
                {
                    // The field is read a second time after the dialog closes, so the message
                    // carries the value stored at that moment, not the one shown in the dialog.
                    case EditConflictDialogResult.KeepDBValue:
                        currentAAKeyField = ClassFactory.Actions.GenerateAAKeysActions().GetAAKeyField(idInstallation, idAAKey, idField);

                        // Value is unboxed as string again. The field message carries only the id
                        // and that text, with no record attached.
                        ClassFactory.Managers.MessageManager().Send(new AAKeyFieldKeepDBFieldValueMessage(idField, (string)currentAAKeyField.Value));
                        break;
                    // No refresh message is sent on this path; only the save is issued.
                    case EditConflictDialogResult.KeepInScreenValue:
                        // aaKey is the caller's object as passed, since no reloaded record exists
                        // here. The previous value is the text from the read made before the
                        // dialog, so a change saved while the dialog was open is not reflected in
                        // it.
                        ClassFactory.Actions.GenerateAAKeysActions().SetAAKeyField(aaKey, idInstallation, idAAKey, idField, (string)currentAAKeyField.Value,
                                            virtualize);
                        break;
                    case EditConflictDialogResult.Cancel:
                        // Read again so that the reset uses the value stored now.
                        currentAAKeyField = ClassFactory.Actions.GenerateAAKeysActions().GetAAKeyField(idInstallation, idAAKey, idField);

                        // Among the handlers that send a field cancel message, this is the only
                        // one that carries the stored value just read rather than the on-screen
                        // newValue.
                        ClassFactory.Managers.MessageManager().Send(new AAKeyFieldCancelUpdateMessage(idField, (string)currentAAKeyField.Value));
                        break;
                }
            }
            catch (Exception ex)
            {
                // A failure in any of the field reads or in the save is logged and shown here, and
                // no message is sent to screens.
                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
            }
        }
        #endregion

        #region System
        /// <summary>
        /// System field conflict. async void: the caller continues as soon as the first await is
        /// reached, and errors are handled in the catch below.
        /// </summary>
        public static async void HandleSystemsEditConflict(Interfaces.Entities.Systems.ISystem reloadSystem, Interfaces.Entities.Systems.ISystem system, int idInstallation, int idSystem, int idField, object newValue)
        {
            // Only the keep-on-screen path contains an await. On the other two paths the whole
            // method, dialog included, completes before the caller resumes.
            try
            {
                string virtualize = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientSystemsGetSetValueFieldEncoderDecoder.EncodeValueFieldToVisualize(idField, newValue);
                // Both values arrive as strings, so no cast is needed before the dialog. For ids
                // with no read mapping, the stored side is whatever the encoder makes of null.
                string currentValue = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientSystemsGetSetValueFieldEncoderDecoder.EncodeValueFieldToVisualize(idField, GetNewSystemFieldValue(idField, reloadSystem));

                // Field 8 holds a branding code. Both sides are turned from the encoded code into
                // display text so the dialog shows names instead of numbers. currentValue is then
                // passed to the update as the previous value in this display form.
                if (idField == 8)
                {
                    // One provider is built for each field-8 conflict and shared by both
                    // conversions, so the stored and on-screen codes are resolved the same way.
                    var provider = new Conversions.Installation.BrandingCodeFromClassFactoryProvider();
                    currentValue = Conversions.Installation.BrandingCodeConversions.BrandingCodeToString(currentValue, provider);
                    virtualize = Conversions.Installation.BrandingCodeConversions.BrandingCodeToString(virtualize, provider);
                }


                EditConflictDialogResult result = ClassFactory.Dialogs.GenerateEditConflictDialog().ShowEditConflict(EntityType.System, idSystem.ToString(), idField, currentValue, virtualize);

                switch (result)
                {
                    case EditConflictDialogResult.KeepDBValue:
                        // Nothing is saved. This handler sends CurrentSystemUpdatedMessage,
                        // whereas the image handler uses SystemUpdatedMessage for the same choice.
                        system = reloadSystem;
                        ClassFactory.Managers.MessageManager().Send(new CurrentSystemUpdatedMessage(system));
                        break;
                    // The reloaded system is modified and saved, which keeps concurrent changes to
                    // other fields. The message is sent only after the awaited update completes.
                    case EditConflictDialogResult.KeepInScreenValue:
                        system = reloadSystem;
                        // Worked case for id 9: a newValue of "25" is parsed to 25 before being
                        // stored, and a boxed 25 is unboxed directly. Either way, the raw
                        // newValue, not the parsed number, goes to the save below.
                        SetNewFieldValue(idField, system, newValue);

                        await ClassFactory.Managers.ActionManager().SystemsActions.UpdateSystemFieldAsync(system, idInstallation, idSystem, idField, currentValue, newValue);
                        ClassFactory.Managers.MessageManager().Send(new CurrentSystemUpdatedMessage(system));
                        break;
                    case EditConflictDialogResult.Cancel:
                        // newValue is sent as text. For field 8 or 9 it may be an int.
                        ClassFactory.Managers.MessageManager().Send(new SystemFieldCancelUpdateMessage(idField, newValue?.ToString(), reloadSystem));
                        break;
                }
            }
            catch (Exception ex)
            {
                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
                // Exceptions from the awaited update surface here, because the method is async
                // void and has no Task to carry them.
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// Image variant for systems. The system is re-read from the service in every branch. ID is
        /// reached through IEntitySimpleIdentifiable, which the system is expected to implement.
        /// </summary>
        public static async void HandleSystemsImageEditConflict(Interfaces.Entities.Systems.ISystem system, int idInstallation, int idSystem, int recordVersion, int idField, object oldImage, object newValue)
        {
            try
            {
                // The caller stays blocked until the user answers, because no await comes before
                // the dialog.
                EditConflictDialogResult result = ClassFactory.Dialogs.GenerateEditConflictDialog().ShowSimpleEditConflict(EntityType.System, idSystem.ToString(), idField, false);

                switch (result)
                {
                    case EditConflictDialogResult.KeepDBValue:
                        // The system's Installation.ID and ID select the record; the passed object
                        // is not otherwise used on this path.
                        system = await ClassFactory.Managers.ServiceManager().GetService<ISystemsService>().GetSystemByIDAsync(system.Installation.ID, system.ID);

                        ClassFactory.Managers.MessageManager().Send(new SystemUpdatedMessage(system));
                        break;
                    case EditConflictDialogResult.KeepInScreenValue:
                        system = await ClassFactory.Managers.ServiceManager().GetService<ISystemsService>().GetSystemByIDAsync(system.Installation.ID, system.ID);

                        // idField must be 102 for the byte array to be written into system.Image.
                        SetNewFieldValue(idField, system, newValue);

                        // SetNewFieldValue has already placed newValue in system.Image, so the
                        // image passed as the old value is the new one.
                        await ClassFactory.Managers.ActionManager().SystemsActions.SetSystemImageAsync(system, idInstallation, idSystem, system.RecordVersion, system.Image, newValue);

                        // SystemUpdatedMessage is sent after the awaited image save, with the
                        // refetched system holding the new image.
                        ClassFactory.Managers.MessageManager().Send(new SystemUpdatedMessage(system));
                        break;
                    case EditConflictDialogResult.Cancel:
                        // Cancel refetches the system so that the reset message carries the stored
                        // state.
                        system = await ClassFactory.Managers.ServiceManager().GetService<ISystemsService>().GetSystemByIDAsync(system.Installation.ID, system.ID);

                        // newValue is sent here as the raw object, while the text handler sends
                        // its string form for the same message type.
                        ClassFactory.Managers.MessageManager().Send(new SystemFieldCancelUpdateMessage(idField, newValue, system));
                        break;
                }
            }
            catch (Exception ex)
            {
                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
                // Errors from any of the three fetches or from the image save end here.
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// Creation-date conflict on a system. Only the simple keep/cancel dialog is shown; the
        /// dates themselves are not displayed.
        /// </summary>
        public static async void HandleSystemsCreationDateEditConflict(Interfaces.Entities.Systems.ISystem system, int idInstallation, int idSystem, int recordVersion, int idField, DateTime oldCreationDate, DateTime newCreationDate)
        {
            try
            {
                // Same dialog without values as the image handlers, so neither the stored date nor
                // the on-screen date is shown to the user.
                EditConflictDialogResult result = ClassFactory.Dialogs.GenerateEditConflictDialog().ShowSimpleEditConflict(EntityType.System, idSystem.ToString(), idField, false);
                switch (result)
                {
                    case EditConflictDialogResult.KeepDBValue:
                        // The refetched system is broadcast as stored; nothing is saved.
                        system = await ClassFactory.Managers.ServiceManager().GetService<ISystemsService>().GetSystemByIDAsync(system.Installation.ID, system.ID);
                        ClassFactory.Managers.MessageManager().Send(new CurrentSystemUpdatedMessage(system));
                        break;
                    case EditConflictDialogResult.KeepInScreenValue:
                        system = await ClassFactory.Managers.ServiceManager().GetService<ISystemsService>().GetSystemByIDAsync(system.Installation.ID, system.ID);

                        SetNewFieldValue(idField, system, newCreationDate);
                        // The "old" creation date argument is read after SetNewFieldValue, so it
                        // already equals newCreationDate. idField must be 100 for SetNewFieldValue
                        // to write the date.
                        await ClassFactory.Managers.ActionManager().SystemsActions.UpdateSystemCreationDateAsync(system, idInstallation, idSystem, system.CreationInformation.DateTime, newCreationDate);
                        // The update message follows the awaited date save, and by then
                        // newCreationDate is already in CreationInformation.DateTime.
                        ClassFactory.Managers.MessageManager().Send(new CurrentSystemUpdatedMessage(system));
                        break;
                    // On cancel the system is re-read, but no message is sent, so screens keep
                    // whatever they currently show.
                    case EditConflictDialogResult.Cancel:
                        system = await ClassFactory.Managers.ServiceManager().GetService<ISystemsService>().GetSystemByIDAsync(system.Installation.ID, system.ID);
                        break;
                }
            }
            catch (Exception ex)
            {
                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
                // Exceptions from the fetches or the date update are logged and shown; no message
                // reaches screens.
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
            }
        }
        /// <summary>
        /// Time-zone conflict on a system. gmt travels unchanged into both the update and the
        /// change message. idField must be 101 for SetNewFieldValue to apply the zone.
        /// </summary>
        public static async void HandleSystemsTimezoneEditConflict(ISystem system, int idInstallation, int idSystem, int recordVersion, int idField, string oldTimezone, string newTimezone, string gmt)
        {
            try
            {
                // No await comes before the dialog, so the caller is blocked until the choice is
                // made.
                EditConflictDialogResult result = ClassFactory.Dialogs.GenerateEditConflictDialog().ShowSimpleEditConflict(EntityType.System, idSystem.ToString(), idField, false);
                switch (result)
                {
                    case EditConflictDialogResult.KeepDBValue:
                        // Two messages follow this refetch: first the whole system, then the zone
                        // change.
                        system = await ClassFactory.Managers.ServiceManager().GetService<ISystemsService>().GetSystemByIDAsync(system.Installation.ID, system.ID);
                        ClassFactory.Managers.MessageManager().Send(new CurrentSystemUpdatedMessage(system));
                        // Other screens are told the zone now in the store, with the gmt supplied
                        // by the caller, not one derived from that zone.
                        ClassFactory.Managers.MessageManager().Send(new MessagesManager.Messages.TimeZone.TimeZoneChangedMessage(system.SystemTimeZone, gmt));

                        break;
                    case EditConflictDialogResult.KeepInScreenValue:
                        system = await ClassFactory.Managers.ServiceManager().GetService<ISystemsService>().GetSystemByIDAsync(system.Installation.ID, system.ID);

                        SetNewFieldValue(idField, system, newTimezone);
                        // system.SystemTimeZone has already been set to newTimezone by the line
                        // above, so the old and new zone arguments are equal here.
                        await ClassFactory.Managers.ActionManager().SystemsActions.UpdateSystemTimeZoneAsync(system, idInstallation, idSystem, system.SystemTimeZone, newTimezone, gmt);
                        ClassFactory.Managers.MessageManager().Send(new CurrentSystemUpdatedMessage(system));
                        // Sent after the record update message, so listeners of the zone change
                        // see an already refreshed system.
                        ClassFactory.Managers.MessageManager().Send(new MessagesManager.Messages.TimeZone.TimeZoneChangedMessage(newTimezone, gmt));

                        break;
                    case EditConflictDialogResult.Cancel:
                        // Cancel sends nothing, the same as the creation date handler. The
                        // refetched system is not used afterwards.
                        system = await ClassFactory.Managers.ServiceManager().GetService<ISystemsService>().GetSystemByIDAsync(system.Installation.ID, system.ID);
                        break;
                }
            }
            catch (Exception ex)
            {
                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
                // Exceptions from the fetches or the zone update are logged and shown here.
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
            }
        }





        /// <summary>
        /// Maps system field ids to properties of the reloaded system. Ids 11 to 13 have no mapping
        /// and yield null. 100 to 102 are served by the dedicated date, zone and image handlers.
        /// </summary>
        private static object GetNewSystemFieldValue(int idField, Interfaces.Entities.Systems.ISystem reloadSystem)
        {
            // Address ids 2 to 7 need Address to be non-null, id 8 needs BrandingCode, and id 100
            // needs CreationInformation; otherwise NullReferenceException reaches the handler's
            // catch block.
            switch (idField)
            {
                case 1:
                    return reloadSystem.Project;
                case 2:
                    return reloadSystem.Address.Address1;
                case 3:
                    return reloadSystem.Address.Address2;
                case 4:
                    return reloadSystem.Address.City;
                case 5:
                    return reloadSystem.Address.Country;
                case 6:
                    return reloadSystem.Address.State;
                case 7:
                    return reloadSystem.Address.ZipCode;
                case 8:
                    // Returns the stored numeric code. The text handler converts it to display
                    // text only after encoding.
                    return reloadSystem.BrandingCode.Code;
                case 9:
                    // Returns a boxed int, so the encoder receives an int for id 9 even when the
                    // on-screen side was a numeric string.
                    return reloadSystem.MaxNumberOfCLIQGoCylinders;
                case 10:
                    return reloadSystem.Notes;
                case 14:
                    return reloadSystem.CustomerNumber;
                case 100:
                    return reloadSystem.CreationInformation.DateTime;
                case 101:
                    return reloadSystem.SystemTimeZone;
                case 102:
                    return reloadSystem.Image;
            }

            // Unmapped ids, including 11 to 13, give null, which the text handler still encodes
            // and shows.
            return null;
        }

        /// <summary>
        /// Writes a system field. Ids 8 and 9 accept either a numeric string, parsed with
        /// int.Parse, or a boxed int. A non-numeric string throws FormatException, which the
        /// callers' catch blocks log and show.
        /// </summary>
        private static void SetNewFieldValue(int idField, Interfaces.Entities.Systems.ISystem reloadSystem, object value)
        {
            // Each case unboxes value to the property's exact type. Only ids 8 and 9 accept two
            // input types.
            switch (idField)
            {
                case 1:
                    reloadSystem.Project = (string)value;
                    break;
                case 2:
                    reloadSystem.Address.Address1 = (string)value;
                    break;
                case 3:
                    reloadSystem.Address.Address2 = (string)value;
                    break;
                case 4:
                    reloadSystem.Address.City = (string)value;
                    break;
                case 5:
                    reloadSystem.Address.Country = (string)value;
                    break;
                case 6:
                    reloadSystem.Address.State = (string)value;
                    break;
                case 7:
                    reloadSystem.Address.ZipCode = (string)value;
                    break;
                case 8:
                    // A null value is not a string, so it reaches the int unboxing and throws
                    // NullReferenceException. A boxed long or short fails that unboxing with
                    // InvalidCastException.
                    if (value is string)
                    {
                        // int.Parse uses the current culture and accepts surrounding whitespace,
                        // so " 12 " gives 12. Text such as "12a" throws FormatException.
                        reloadSystem.BrandingCode.Code = int.Parse((string)value);
                    }
                    else
                        reloadSystem.BrandingCode.Code = (int)value;
                    break;
                case 9:
                    if (value is string)
                    {
                        reloadSystem.MaxNumberOfCLIQGoCylinders = int.Parse((string)value);
                    }
                    else
                        reloadSystem.MaxNumberOfCLIQGoCylinders = (int)value;
                    break;
                case 10:
                    reloadSystem.Notes = (string)value;
                    break;
                case 14:
                    reloadSystem.CustomerNumber = (string)value;
                    break;
                case 100:
                    // Needs a boxed DateTime; a date given as a string would throw
                    // InvalidCastException.
                    reloadSystem.CreationInformation.DateTime = (DateTime)value;
                    break;
                case 101:
                    reloadSystem.SystemTimeZone = (string)value;
                    break;
                case 102:
                    reloadSystem.Image = (byte[])value;
                    break;
            }
        }

        #endregion

        #region Customer
        /// <summary>
        /// Customer field conflict. The stored value is read with GetFieldValue, not through an
        /// encoder, so for most fields it is shown raw.
        /// </summary>
        public static async void HandleCustomerEditConflict(Interfaces.Entities.General.ICustomer reloadedCustomer, Interfaces.Entities.General.ICustomer customer, int idInstallation, int idCustomer, int idField, object newValue)
        {
            // Only the keep-on-screen path awaits, so the dialog and the other two paths finish
            // before the caller resumes.
            try
            {
                // The on-screen side goes through the customer encoder, while the stored side
                // below is read raw, so the two sides may be formatted differently in the dialog.
                string virtualize = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientCustomersGetSetValueFieldEncoderDecoder.EncodeValueFieldToVisualize(idField, newValue);
                // GetFieldValue numbers customer fields from 11, while SetFieldValue numbers them
                // from 1, so idField is shifted by 10 before reading.
                object currentValue = GetFieldValue(idField + 10, reloadedCustomer);

                // Field 10 is shown as "T" or "F" for true or false. This needs currentValue to be
                // a boxed bool.
                if (idField == 10)
                {
                    // Worked case: PrivateEndUser stored as true becomes "T" before the string
                    // cast below; without this step, a boxed bool would fail that cast.
                    if ((bool)currentValue)
                        currentValue = "T";
                    else
                        currentValue = "F";
                }

                // The string cast holds for the text fields because GetFieldValue returns their
                // string properties as they are; a null stored string passes through as null.
                EditConflictDialogResult result = ClassFactory.Dialogs.GenerateEditConflictDialog().ShowEditConflict(EntityType.Customer, idCustomer.ToString(), idField, (string)currentValue, virtualize);

                switch (result)
                {
                    case EditConflictDialogResult.KeepDBValue:
                        // The stored customer is broadcast and nothing is saved.
                        customer = reloadedCustomer;
                        ClassFactory.Managers.MessageManager().Send(new CustomerUpdatedMessage(customer));
                        break;
                    case EditConflictDialogResult.KeepInScreenValue:
                        customer = reloadedCustomer;
                        // SetFieldValue uses the unshifted id. For example, id 10 expects a boxed
                        // bool and sets PrivateEndUser.
                        SetFieldValue(idField, customer, newValue);

                        // The encoded-for-display current value is sent as the previous value. The
                        // empty string is passed as the last argument of the update.
                        await ClassFactory.Managers.ActionManager().SystemsActions.UpdateCustomerFieldAsync(customer, idInstallation, idCustomer, idField, currentValue, newValue, "");
                        // Sent after the awaited save completes, carrying the reloaded customer
                        // with the one changed field.
                        ClassFactory.Managers.MessageManager().Send(new CustomerUpdatedMessage(customer));
                        break;
                    case EditConflictDialogResult.Cancel:
                        // For field 10, a boxed bool turns into "True" or "False" here, not the T
                        // or F form shown in the dialog; a null newValue stays null.
                        ClassFactory.Managers.MessageManager().Send(new CustomerFieldCancelUpdateMessage(idField, newValue?.ToString(), reloadedCustomer));
                        break;
                }
            }
            catch (Exception ex)
            {
                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
                // Being async void, this catch also receives failures from the awaited customer
                // save.
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// Read map for customers, ids 11 to 21. Unknown ids return null.
        /// </summary>
        private static object GetFieldValue(int idField, Interfaces.Entities.General.ICustomer reloadCustomer)
        {
            // Example: handler field 4 arrives here as 14 and reads Address.Address1, the same
            // property SetFieldValue writes for 4. Ids 14 to 19 need Address to be non-null.
            switch (idField)
            {
                case 11:
                    return reloadCustomer.DisplayName;
                case 12:
                    return reloadCustomer.MobilePhone;
                case 13:
                    return reloadCustomer.Email;
                case 14:
                    return reloadCustomer.Address.Address1;
                case 15:
                    return reloadCustomer.Address.Address2;
                case 16:
                    return reloadCustomer.Address.City;
                case 17:
                    return reloadCustomer.Address.Country;
                case 18:
                    return reloadCustomer.Address.State;
                case 19:
                    return reloadCustomer.Address.ZipCode;
                case 20:
                    // Returns a boxed bool; the handler converts it to T or F before display.
                    return reloadCustomer.PrivateEndUser;
                case 21:
                    return reloadCustomer.PrefixPhone;

            }

            return null;
        }

        /// <summary>
        /// Write map for customers, ids 1 to 11. Id 10 must be a boxed bool and the rest strings.
        /// </summary>
        private static void SetFieldValue(int idField, Interfaces.Entities.General.ICustomer reloadCustomer, object value)
        {
            // Ids here use the handler's own numbering, 1 to 11, without the shift used for
            // reading.
            switch (idField)
            {
                case 1:
                    reloadCustomer.DisplayName = (string)value;
                    break;
                case 2:
                    reloadCustomer.MobilePhone = (string)value;
                    break;
                case 3:
                    reloadCustomer.Email = (string)value;
                    break;
                case 4:
                    reloadCustomer.Address.Address1 = (string)value;
                    break;
                case 5:
                    reloadCustomer.Address.Address2 = (string)value;
                    break;
                case 6:
                    reloadCustomer.Address.City = (string)value;
                    break;
                case 7:
                    reloadCustomer.Address.Country = (string)value;
                    break;
                case 8:
                    reloadCustomer.Address.State = (string)value;
                    break;
                case 9:
                    reloadCustomer.Address.ZipCode = (string)value;
                    break;
                case 10:
                    // A null or a string here throws, since only a boxed bool unboxes to bool.
                    reloadCustomer.PrivateEndUser = (bool)value;
                    break;
                case 11:
                    reloadCustomer.PrefixPhone = (string)value;
                    break;
            }
        }

        #endregion

        #region Installation
        /// <summary>
        /// Installation field conflict. Field 3 is the Active flag and is the only non-string
        /// field.
        /// </summary>
        public static void HandleInstallationsEditConflict(Interfaces.Entities.Installation.IInstallation reloadInstallation, Interfaces.Entities.Installation.IInstallation installation, int idInstallation, int idField, object newValue)
        {
            // No await is used: every call here, save included, is made before the method returns.
            try
            {
                // For field 3 the stored side is a boxed bool, which goes to the encoder in the
                // same way as the text fields.
                object currentValue = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientInstallationsGetSetValueFieldEncoderDecoder.EncodeValueFieldToVisualize(idField, GetNewFieldValue(idField, reloadInstallation));
                string virtualize = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientInstallationsGetSetValueFieldEncoderDecoder.EncodeValueFieldToVisualize(idField, newValue);

                // The encoded stored value is held as object and is cast back to string for the
                // dialog.
                EditConflictDialogResult result = ClassFactory.Dialogs.GenerateEditConflictDialog().ShowEditConflict(EntityType.Installation, idInstallation.ToString(), idField, (string)currentValue, virtualize);

                switch (result)
                {
                    case EditConflictDialogResult.KeepDBValue:
                        // Broadcast only; the stored installation replaces the edit on open
                        // screens.
                        installation = reloadInstallation;
                        ClassFactory.Managers.MessageManager().Send(new InstallationUpdatedMessage(installation));
                        break;
                    case EditConflictDialogResult.KeepInScreenValue:
                        installation = reloadInstallation;
                        // The reloaded installation is modified so concurrent edits to Name or
                        // Notes are not undone by saving Active, and the other way round.
                        SetNewFieldValue(idField, installation, newValue);
                        // The save receives the reloaded installation with one field replaced, the
                        // encoded stored text as the previous value, and the raw newValue.
                        ClassFactory.Actions.GenerateInstallationActions().SetInstallationField(installation, idInstallation, idField, currentValue, newValue);
                        ClassFactory.Managers.MessageManager().Send(new InstallationUpdatedMessage(installation));
                        break;
                    case EditConflictDialogResult.Cancel:
                        // Field 3 carries a bool, so the cancel message must use the bool
                        // overload. Unboxing it as string would throw.
                        if (idField == 3)
                        {
                            ClassFactory.Managers.MessageManager().Send(new InstallationFieldCancelUpdateMessage(idField, (bool)newValue, reloadInstallation));
                        }
                        else
                        {
                            ClassFactory.Managers.MessageManager().Send(new InstallationFieldCancelUpdateMessage(idField, (string)newValue, reloadInstallation));
                        }
                        // The whole-record cancel message follows the field reset, so listeners
                        // reset the field first and then reload the record.
                        ClassFactory.Managers.MessageManager().Send(new InstallationUpdatedCancelConflictMessage(reloadInstallation));
                        break;
                }
            }
            catch (Exception ex)
            {
                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
                // Unboxing failures on either cancel branch are handled here like any other error.
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// Rights conflicts offer no choice. The stored rights are broadcast first so screens
        /// reload, then the user is told the save was refused.
        /// </summary>
        public static void HandleInstallationRightsEditConflict(int idInstallation, IInstallationRights installationRights)
        {
            try
            {
                // The rights passed in are broadcast as given; nothing is fetched or saved here.
                ClassFactory.Managers.MessageManager().Send(new InstallationRightsUpdateMessage(idInstallation, installationRights));
                // The first notice of this kind also triggers the lazy MessageDialog lookup.
                MessageDialog.ShowInformation(StringHelper.StringGroups.StringGroup_InstallationCard.InstallationRightsCannotUpdatedModifiedByOtherPerson);
            }
            catch (Exception ex)
            {
                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
            }
        }


        /// <summary>
        /// Installation read map. Id 3 returns a boxed bool, which the installation encoder must
        /// accept.
        /// </summary>
        private static object GetNewFieldValue(int idField, Interfaces.Entities.Installation.IInstallation reloadInstallation)
        {
            // Only three ids are mapped; any other id yields null.
            switch (idField)
            {
                case 1:
                    return reloadInstallation.Name;
                case 2:
                    return reloadInstallation.Notes;
                case 3:
                    // Active is returned boxed, so the encoder receives a bool for field 3.
                    return reloadInstallation.Active;
            }

            return null;
        }

        /// <summary>
        /// Write map matching the read map above: strings for ids 1 and 2 and a boxed bool for 3,
        /// with other ids ignored. A null newValue for 3 throws NullReferenceException.
        /// </summary>
        private static void SetNewFieldValue(int idField, Interfaces.Entities.Installation.IInstallation reloadInstallation, object value)
        {
            switch (idField)
            {
                case 1:
                    reloadInstallation.Name = (string)value;
                    break;
                case 2:
                    reloadInstallation.Notes = (string)value;
                    break;
                case 3:
                    reloadInstallation.Active = (bool)value;
                    break;
            }
        }
        #endregion

        #region Reseller
        /// <summary>
        /// Reseller field conflict. All reseller fields are strings, so the string casts in every
        /// branch hold for ids 1 to 4.
        /// </summary>
        public static async void HandleResellerEditConflict(Interfaces.Entities.General.IReseller reloadReseller, Interfaces.Entities.General.IReseller reseller, int idReseller, int idField, object newValue)
        {
            // Only the save is awaited; the dialog and the other two paths run before the caller
            // resumes.
            try
            {
                // The stored value is encoded with the reseller encoder and held as object until
                // the cast for the dialog.
                object currentValue = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientResellersGetSetValueFieldEncoderDecoder.EncodeValueFieldToVisualize(idField, GetNewFieldValue(idField, reloadReseller));
                string virtualize = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientResellersGetSetValueFieldEncoderDecoder.EncodeValueFieldToVisualize(idField, newValue);

                EditConflictDialogResult result = ClassFactory.Dialogs.GenerateEditConflictDialog().ShowEditConflict(EntityType.Reseller, idReseller.ToString(), idField, (string)currentValue, virtualize);

                switch (result)
                {
                    case EditConflictDialogResult.KeepDBValue:
                        // No save on this path; the reloaded reseller is broadcast.
                        reseller = reloadReseller;
                        ClassFactory.Managers.MessageManager().Send(new ResellerUpdatedMessage(reseller));
                        break;
                    case EditConflictDialogResult.KeepInScreenValue:
                        reseller = reloadReseller;
                        // Example: id 2 with new e-mail text sets Email on the reloaded reseller,
                        // leaving MobilePhone, PrefixPhone and ResellerNumber as stored.
                        SetNewFieldValue(idField, reseller, newValue);

                        // The empty string is passed as the final argument, the same as in the
                        // customer update.
                        await ClassFactory.Actions.GenerateResellerActions().SetResellerFieldAsync(reseller, idReseller, idField, currentValue, newValue, "");
                        ClassFactory.Managers.MessageManager().Send(new ResellerUpdatedMessage(reseller));
                        break;
                    case EditConflictDialogResult.Cancel:
                        // newValue is unboxed as string, so any non-string value reaches the catch
                        // block.
                        ClassFactory.Managers.MessageManager().Send(new ResellerFieldCancelUpdateMessage(idField, (string)newValue, reloadReseller));
                        break;
                }
            }
            catch (Exception ex)
            {
                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
                // Exceptions from the awaited reseller save are observed only here.
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
            }
        }


        /// <summary>
        /// Reseller read map, ids 1 to 4. Unknown ids return null.
        /// </summary>
        private static object GetNewFieldValue(int idField, Interfaces.Entities.General.IReseller reloadReseller)
        {
            // All four ids read string properties of the reloaded reseller.
            switch (idField)
            {
                case 1:
                    return reloadReseller.MobilePhone;
                case 2:
                    return reloadReseller.Email;
                case 3:
                    return reloadReseller.PrefixPhone;
                case 4:
                    return reloadReseller.ResellerNumber;
            }

            return null;
        }

        /// <summary>
        /// Write map for ids 1 to 4, all strings; other ids are ignored.
        /// </summary>
        private static void SetNewFieldValue(int idField, Interfaces.Entities.General.IReseller reloadReseller, object value)
        {
            switch (idField)
            {
                case 1:
                    reloadReseller.MobilePhone = (string)value;
                    break;
                case 2:
                    reloadReseller.Email = (string)value;
                    break;
                case 3:
                    reloadReseller.PrefixPhone = (string)value;
                    break;
                case 4:
                    reloadReseller.ResellerNumber = (string)value;
                    break;
            }
        }
        #endregion

        #region Configuration
        /// <summary>
        /// Email server settings conflict. The stored settings are broadcast and the user is
        /// informed; the on-screen values are discarded without asking.
        /// </summary>
        public static void HandleEmailConfigurationConflict(IConfigurationDataEmailServer reloadConfigurationDataEmailServer)
        {
            try
            {
                // The reloaded settings go into the message unchanged. No save is made, and the
                // on-screen edit is not retried.
                ClassFactory.Managers.MessageManager().Send(new EmailConfigurationChangedMessage(reloadConfigurationDataEmailServer));
                MessageDialog.ShowInformation(StringHelper.StringGroups.StringGroup_EmailConfigurationCard.CannotSavedModifiedByOtherPerson);
            }
            catch (Exception ex)
            {
                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// DCS settings conflict follows the same pattern: reload is broadcast, then the user is
        /// informed.
        /// </summary>
        public static void HandleDCSSettingsConflict(IConfigurationDataDCS reloadedConfigurationDataDCS)
        {
            try
            {
                // Same shape as the email handler: the DCS settings object is passed straight to
                // the message.
                ClassFactory.Managers.MessageManager().Send(new DCSSettingsChangedMessage(reloadedConfigurationDataDCS));
                MessageDialog.ShowInformation(StringHelper.StringGroups.StringGroup_DCSSettings.CannotSavedModifiedByOtherPerson);
            }
            catch (Exception ex)
            {
                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// The reloaded data is not placed in the message; listeners are only told to refresh, and
        /// presumably read the settings themselves.
        /// </summary>
        public static void HandlePreSelectedElectronicProductsConfigurationConflict(IConfigurationDataPreselectedElectronicProducts reloadedConfigurationDataPreselectedElectronicProductsServer)
        {
            try
            {
                ClassFactory.Managers.MessageManager().Send(new PreSelectedElectronicProductSavedMessage());
                MessageDialog.ShowInformation(StringHelper.StringGroups.StringGroup_PreSelectedElectronicProductsCard.CannotSavedModifiedByOtherPerson);
            }
            catch (Exception ex)
            {
                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// Generator settings conflict: broadcast the stored version, then inform the user.
        /// </summary>
        public static void HandleSystemCYMENEXGeneratorConflict(ISystemCYMENEXGenerator reloadedSystemCYMENEXGenerator)
        {
            try
            {
                // The reloaded generator settings are broadcast as given, before the notice is
                // shown.
                ClassFactory.Managers.MessageManager().Send(new SystemCYMENEXGeneratorChangedMessage(reloadedSystemCYMENEXGenerator));
                MessageDialog.ShowInformation(StringHelper.StringGroups.StringGroup_SystemCYMENEXGenerator.CannotSavedModifiedByOtherPerson);
            }
            catch (Exception ex)
            {
                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
            }
        }
        #endregion

        #region ElectronicProduct

        #region Downloaders
        /// <summary>
        /// Downloader field conflict. Field 3 is the Active flag; fields 4 to 6 are version parts
        /// held as int.
        /// </summary>
        public static void HandleDownloadersEditConflict(IDownloader reloadedDownloader, IDownloader downloader, int idInstallation, int idDownloader, int idField, object newValue)
        {
            // No await is used, so the save call and the messages are all issued before the method
            // returns.
            try
            {
                // For fields 4 to 6 the encoder receives a boxed int version part, and for field 3
                // a boxed bool.
                object currentValue = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientDownloadersGetSetValueFieldEncoderDecoder.EncodeValueFieldToVisualize(idField, GetNewFieldValue(idField, reloadedDownloader));
                string virtualize = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientDownloadersGetSetValueFieldEncoderDecoder.EncodeValueFieldToVisualize(idField, newValue);

                EditConflictDialogResult result = ClassFactory.Dialogs.GenerateEditConflictDialog().ShowEditConflict(EntityType.Downloader, idDownloader.ToString(), idField, (string)currentValue, virtualize);

                switch (result)
                {
                    // Two messages are sent: the field-level message with the stored display
                    // value, then the whole-record change.
                    case EditConflictDialogResult.KeepDBValue:
                        downloader = reloadedDownloader;
                        // currentValue is the encoded display text, passed to the message as
                        // object.
                        ClassFactory.Managers.MessageManager().Send(new DownloaderFieldKeepDBFieldValueMessage(idField, currentValue));
                        ClassFactory.Managers.MessageManager().Send(new DownloaderChangedMessage(downloader));
                        break;
                    case EditConflictDialogResult.KeepInScreenValue:
                        downloader = reloadedDownloader;
                        SetNewFieldValue(idField, downloader, newValue);
                        // The reloaded downloader with one field replaced is saved, with the
                        // encoded stored text as the previous value.
                        ClassFactory.Actions.GenerateDownloadersActions().SetDownloaderField(downloader, idInstallation, idDownloader, idField, currentValue, newValue);
                        ClassFactory.Managers.MessageManager().Send(new DownloaderChangedMessage(downloader));
                        break;
                    case EditConflictDialogResult.Cancel:
                        // The Active flag is cancelled with the bool overload; every other field
                        // is sent as text. Version fields 4 to 6 arrive as boxed ints.
                        if (idField == 3)
                        {
                            // A null or non-bool newValue for field 3 throws on this unboxing and
                            // ends in the catch block.
                            ClassFactory.Managers.MessageManager().Send(new DownloaderFieldCancelUpdateMessage(idField, (bool)newValue, reloadedDownloader));
                        }
                        else
                        {
                            // Example: a boxed int 7 for field 5 becomes "7".
                            ClassFactory.Managers.MessageManager().Send(new DownloaderFieldCancelUpdateMessage(idField, newValue?.ToString(), reloadedDownloader));
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// Downloader read map. Ids 4 to 6 read parts of Version, which must not be null.
        /// </summary>
        private static object GetNewFieldValue(int idField, Interfaces.Entities.ElectronicProducts.IDownloader reloadedDownloader)
        {
            // Ids 1 to 6 are mapped; other ids give null.
            switch (idField)
            {
                case 1:
                    return reloadedDownloader.Name;
                case 2:
                    return reloadedDownloader.Notes;
                case 3:
                    // Returned as a boxed bool.
                    return reloadedDownloader.Active;
                case 4:
                    return reloadedDownloader.Version.Major;
                case 5:
                    return reloadedDownloader.Version.Minor;
                case 6:
                    return reloadedDownloader.Version.Stamp;
            }
            return null;
        }

        /// <summary>
        /// Version parts are unboxed as int. A short or a string in newValue throws
        /// InvalidCastException.
        /// </summary>
        private static void SetNewFieldValue(int idField, Interfaces.Entities.ElectronicProducts.IDownloader reloadedDownloader, object value)
        {
            // Strict types: strings for ids 1 and 2, bool for 3, and int for 4 to 6.
            switch (idField)
            {
                case 1:
                    reloadedDownloader.Name = (string)value;
                    break;
                case 2:
                    reloadedDownloader.Notes = (string)value;
                    break;
                case 3:
                    reloadedDownloader.Active = (bool)value;
                    break;
                case 4:
                    // Writes into the Version object of the reloaded downloader, which must be
                    // non-null.
                    reloadedDownloader.Version.Major = (int)value;
                    break;
                case 5:
                    reloadedDownloader.Version.Minor = (int)value;
                    break;
                case 6:
                    reloadedDownloader.Version.Stamp = (int)value;
                    break;
            }
        }
        #endregion

        #region Firmware
        /// <summary>
        /// Firmware field conflict. Ids 6 to 8 are flags, 2 to 4 are version parts, and 1 and 5 are
        /// text.
        /// </summary>
        public static void HandleFirmwaresEditConflict(IFirmware reloadedFirmware, IFirmware firmware, int idInstallation, int idFirmware, int idField, object newValue)
        {
            // Same synchronous shape as the downloader handler: no await, with all calls made
            // before return.
            try
            {
                // The stored side is read by id from the reloaded firmware and encoded in the same
                // way as the on-screen side.
                object currentValue = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientFirmwaresGetSetValueFieldEncoderDecoder.EncodeValueFieldToVisualize(idField, GetNewFieldValue(idField, reloadedFirmware));
                string virtualize = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientFirmwaresGetSetValueFieldEncoderDecoder.EncodeValueFieldToVisualize(idField, newValue);

                EditConflictDialogResult result = ClassFactory.Dialogs.GenerateEditConflictDialog().ShowEditConflict(EntityType.Firmware, idFirmware.ToString(), idField, (string)currentValue, virtualize);

                switch (result)
                {
                    case EditConflictDialogResult.KeepDBValue:
                        firmware = reloadedFirmware;
                        // The field-level message with the displayed stored text is sent first,
                        // then the whole firmware change.
                        ClassFactory.Managers.MessageManager().Send(new FirmwareFieldKeepDBFieldValueMessage(idField, currentValue));
                        ClassFactory.Managers.MessageManager().Send(new FirmwareChangedMessage(firmware));
                        break;
                    case EditConflictDialogResult.KeepInScreenValue:
                        firmware = reloadedFirmware;
                        SetNewFieldValue(idField, firmware, newValue);
                        // The save receives the modified reloaded firmware and the encoded stored
                        // text as the previous value.
                        ClassFactory.Actions.GenerateFirmwareActions().SetFirmwareField(firmware, idInstallation, idFirmware, idField, currentValue, newValue);
                        ClassFactory.Managers.MessageManager().Send(new FirmwareChangedMessage(firmware));
                        break;
                    // These cancel messages carry no record, unlike the downloader ones.
                    case EditConflictDialogResult.Cancel:
                        // The flag fields 6, 7 and 8 need the bool overload. Version parts 2 to 4
                        // fall into the string branch.
                        if (idField == 6 || idField == 7 || idField == 8)
                            ClassFactory.Managers.MessageManager().Send(new FirmwareFieldCancelUpdateMessage(idField, (bool)newValue));
                        else
                            ClassFactory.Managers.MessageManager().Send(new FirmwareFieldCancelUpdateMessage(idField, newValue?.ToString()));
                        break;
                }
            }
            catch (Exception ex)
            {
                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// Firmware read map. Ids 7 and 8 read from Features, which must be non-null.
        /// </summary>
        private static object GetNewFieldValue(int idField, IFirmware reloadedFirmware)
        {
            // Ids 2 to 4 read Version, which must be non-null.
            switch (idField)
            {
                case 1:
                    return reloadedFirmware.Name;
                case 2:
                    return reloadedFirmware.Version.Major;
                case 3:
                    return reloadedFirmware.Version.Minor;
                case 4:
                    return reloadedFirmware.Version.Stamp;
                case 5:
                    return reloadedFirmware.Notes;
                case 6:
                    return reloadedFirmware.Active;
                case 7:
                    return reloadedFirmware.Features.Unreleased;
                case 8:
                    return reloadedFirmware.Features.SupportCLIQGO;
            }
            return null;
        }

        /// <summary>
        /// Strict unboxing: string for ids 1 and 5, int for 2 to 4, and bool for 6 to 8; other ids
        /// are ignored.
        /// </summary>
        private static void SetNewFieldValue(int idField, IFirmware reloadedFirmware, object value)
        {
            switch (idField)
            {
                case 1:
                    reloadedFirmware.Name = (string)value;
                    break;
                case 2:
                    reloadedFirmware.Version.Major = (int)value;
                    break;
                case 3:
                    reloadedFirmware.Version.Minor = (int)value;
                    break;
                case 4:
                    reloadedFirmware.Version.Stamp = (int)value;
                    break;
                case 5:
                    reloadedFirmware.Notes = (string)value;
                    break;
                case 6:
                    reloadedFirmware.Active = (bool)value;
                    break;
                case 7:
                    // Writes into Features of the reloaded firmware, which must be non-null.
                    reloadedFirmware.Features.Unreleased = (bool)value;
                    break;
                case 8:
                    reloadedFirmware.Features.SupportCLIQGO = (bool)value;
                    break;
            }
        }
        #endregion

        #region Cylider
        /// <summary>
        /// Cylinder field conflict. Cylinder saves go through the actions of the system that is
        /// active at the time of the call.
        /// </summary>
        public static async void HandleCylinderEditConflict(Interfaces.Entities.Systems.Cylinders.ICylinder reloadCylinder, Interfaces.Entities.Systems.Cylinders.ICylinder cylinder, int idCylinder, int idField, object newValue)
        {
            // Only the save is awaited; the caller resumes there.
            try
            {
                string virtualize = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientCylindersGetSetValueFieldEncoderDecoder.EncodeValueFieldToVisualize(idField, newValue);
                // Both sides use the cylinder encoder with the same id. Id 9 has no read mapping,
                // so its stored side is whatever the encoder makes of null.
                string currentValue = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientCylindersGetSetValueFieldEncoderDecoder.EncodeValueFieldToVisualize(idField, GetNewFieldValue(idField, reloadCylinder));

                EditConflictDialogResult result = ClassFactory.Dialogs.GenerateEditConflictDialog().ShowEditConflict(EntityType.Cylinder, idCylinder.ToString(), idField, currentValue, virtualize);

                switch (result)
                {
                    case EditConflictDialogResult.KeepDBValue:
                        // No save on this path; the reloaded cylinder is broadcast.
                        cylinder = reloadCylinder;
                        ClassFactory.Managers.MessageManager().Send(new CylinderUpdatedMessage(cylinder));
                        break;
                    case EditConflictDialogResult.KeepInScreenValue:
                        cylinder = reloadCylinder;
                        // Example: id 6 with "30" sets ASide.Length to "30" on the reloaded
                        // cylinder, because side lengths are text.
                        SetNewFieldValue(idField, cylinder, newValue);

                        // The active system is resolved when the save runs, after the dialog
                        // closes. If another system becomes active while the dialog is open, the
                        // save goes through that system's actions.
                        await ClassFactory.Managers.ActionManager()
                            .SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem)
                            .CylindersActions.SetCylinderFieldAsync(cylinder, idCylinder, idField, currentValue, newValue);
                        ClassFactory.Managers.MessageManager().Send(new CylinderUpdatedMessage(cylinder));
                        break;
                    case EditConflictDialogResult.Cancel:
                        // newValue is unboxed as string; a non-string value fails this cast.
                        ClassFactory.Managers.MessageManager().Send(new CylinderFieldCancelUpdateMessage(idField, (string)newValue));
                        break;
                }
            }
            catch (Exception ex)
            {
                // CylinderActionFailedMessage is sent before logging. This is the only handler in
                // this class that notifies screens of a failure.
                ClassFactory.Managers.MessageManager().Send(new CylinderActionFailedMessage());

                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
            }

        }

        /// <summary>
        /// Conflict on the cylinder sides type, fixed as field id 10. It returns a Task, unlike the
        /// other handlers, so callers can await completion. Exceptions are still caught inside.
        /// </summary>
        public static async Task HandleCylinderTypeEditConflictAsync(ICylinder reloadCylinder, ICylinder cylinder, int idCylinder, object newValue)
        {
            // Returns a Task, so an awaiting caller resumes only after the dialog and any save are
            // done.
            try
            {
                // Field id 10 is fixed in the dialog, the setter and the cancel message, matching
                // the SidesType case of both cylinder maps.
                EditConflictDialogResult result = ClassFactory.Dialogs.GenerateEditConflictDialog().ShowSimpleEditConflict(EntityType.Cylinder, idCylinder.ToString(), 10, false);

                switch (result)
                {
                    case EditConflictDialogResult.KeepDBValue:
                        // Broadcast only; nothing is saved.
                        cylinder = reloadCylinder;
                        ClassFactory.Managers.MessageManager().Send(new CylinderUpdatedMessage(cylinder));
                        break;
                    case EditConflictDialogResult.KeepInScreenValue:
                        // The previous sides type is captured from the on-screen cylinder before
                        // the local is switched to the reloaded one. Reading it afterwards would
                        // give the stored value instead.
                        CylinderSidesType currentValue = cylinder.SidesType;
                        cylinder = reloadCylinder;
                        // newValue must be a boxed CylinderSidesType, or the unboxing in
                        // SetNewFieldValue throws.
                        SetNewFieldValue(10, cylinder, newValue);

                        // The previous value here is the on-screen sides type, whereas the other
                        // field handlers pass encoded stored text as the previous value.
                        await ClassFactory.Managers.ActionManager()
                            .SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem)
                            .CylindersActions.SetCylinderTypeAsync(cylinder, idCylinder, currentValue, newValue);

                        ClassFactory.Managers.MessageManager().Send(new CylinderUpdatedMessage(cylinder));
                        break;
                    case EditConflictDialogResult.Cancel:
                        // newValue here is expected to be the sides type; it is sent as its text.
                        ClassFactory.Managers.MessageManager().Send(new CylinderFieldCancelUpdateMessage(10, newValue?.ToString()));
                        break;
                }
            }
            catch (Exception ex)
            {
                // Because exceptions are caught here, the returned Task completes successfully
                // even when the save fails.
                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// Cylinder read map. Ids 6 and 7 read side lengths, so ASide and BSide must be non-null.
        /// Id 9 is absent and returns null.
        /// </summary>
        private static object GetNewFieldValue(int idField, Interfaces.Entities.Systems.Cylinders.ICylinder reloadCylinder)
        {
            // Ids 6 and 7 reach the side objects, and id 10 returns the sides type boxed.
            switch (idField)
            {
                case 1:
                    return reloadCylinder.Name;
                case 2:
                    return reloadCylinder.Color;
                case 3:
                    return reloadCylinder.Locktype;
                case 4:
                    return reloadCylinder.Location;
                case 5:
                    return reloadCylinder.Model;
                case 6:
                    return reloadCylinder.ASide.Length;
                case 7:
                    return reloadCylinder.BSide.Length;
                case 8:
                    return reloadCylinder.Notes;
                case 10:
                    return reloadCylinder.SidesType;
            }

            return null;
        }

        /// <summary>
        /// Side lengths are stored as strings. Id 10 must be a boxed CylinderSidesType.
        /// </summary>
        private static void SetNewFieldValue(int idField, Interfaces.Entities.Systems.Cylinders.ICylinder reloadCylinder, object value)
        {
            // All ids except 10 take strings; other ids are ignored.
            switch (idField)
            {
                case 1:
                    reloadCylinder.Name = (string)value;
                    break;
                case 2:
                    reloadCylinder.Color = (string)value;
                    break;
                case 3:
                    reloadCylinder.Locktype = (string)value;
                    break;
                case 4:
                    reloadCylinder.Location = (string)value;
                    break;
                case 5:
                    reloadCylinder.Model = (string)value;
                    break;
                case 6:
                    reloadCylinder.ASide.Length = (string)value;
                    break;
                case 7:
                    reloadCylinder.BSide.Length = (string)value;
                    break;
                case 8:
                    reloadCylinder.Notes = (string)value;
                    break;
                case 10:
                    // Unboxing needs the exact enum type; a boxed int would throw
                    // InvalidCastException.
                    reloadCylinder.SidesType = (CylinderSidesType)value;
                    break;
            }
        }
        #endregion

        #region ElectronicKey

        /// <summary>
        /// Electronic key field conflict: only name (1) and notes (2) are mapped. The second
        /// argument false in the update message is passed the same way on both paths.
        /// </summary>
        public static async void HandleElectronicKeyConflict(Interfaces.Entities.Systems.IElectronicKey reloadedElectronicKey, Interfaces.Entities.Systems.IElectronicKey electronicKey, int idElecKey, int idField, object newValue)
        {
            // Only the save is awaited; the dialog runs before the caller resumes.
            try
            {
                string virtualize = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientElectronicKeysGetSetValueFieldEncoderDecoder.EncodeValueFieldToVisualize(idField, newValue);
                // The stored side is read by id from the reloaded key and encoded in the same way
                // as the on-screen side.
                string currentValue = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientElectronicKeysGetSetValueFieldEncoderDecoder.EncodeValueFieldToVisualize(idField, GetNewFieldValue(idField, reloadedElectronicKey));

                EditConflictDialogResult result = ClassFactory.Dialogs.GenerateEditConflictDialog().ShowEditConflict(EntityType.ElectronicKey, idElecKey.ToString(), idField, currentValue, virtualize);

                switch (result)
                {
                    case EditConflictDialogResult.KeepDBValue:
                        electronicKey = reloadedElectronicKey;
                        // The field message carries the displayed stored text, and the record
                        // message follows it.
                        ClassFactory.Managers.MessageManager().Send(new ElecKeyFieldKeepDBFieldValueMessage(idField, currentValue));
                        ClassFactory.Managers.MessageManager().Send(new ElectronicKeyUpdatedMessage(electronicKey, false));
                        break;
                    case EditConflictDialogResult.KeepInScreenValue:
                        electronicKey = reloadedElectronicKey;
                        // Example: id 2 with new text sets Notes on the reloaded key, leaving Name
                        // as stored.
                        SetNewFieldValue(idField, electronicKey, newValue);

                        // The update call is awaited, so the refresh message is sent only after
                        // the save finishes.
                        await ClassFactory.Managers.ActionManager()
                            .SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem)
                            .ElectronicKeysActions.UpdateElectronicKeyField(electronicKey, idElecKey, idField, currentValue, newValue);

                        ClassFactory.Managers.MessageManager().Send(new ElectronicKeyUpdatedMessage(electronicKey, false));
                        break;
                    case EditConflictDialogResult.Cancel:
                        // newValue is unboxed as string; a non-string value ends in the catch
                        // block.
                        ClassFactory.Managers.MessageManager().Send(new ElecKeyFieldCancelUpdateMessage(idField, (string)newValue));
                        break;
                }
            }
            catch (Exception ex)
            {
                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
            }

        }

        /// <summary>
        /// Only ids 1 and 2 are mapped; others give null.
        /// </summary>
        private static object GetNewFieldValue(int idField, Interfaces.Entities.Systems.IElectronicKey reloadedElectronicKey)
        {
            switch (idField)
            {
                case 1:
                    return reloadedElectronicKey.Name;
                case 2:
                    return reloadedElectronicKey.Notes;
            }

            return null;
        }

        /// <summary>
        /// Write map for the same two ids; other ids are ignored.
        /// </summary>
        private static void SetNewFieldValue(int idField, Interfaces.Entities.Systems.IElectronicKey reloadedElectronicKey, object value)
        {
            switch (idField)
            {
                case 1:
                    reloadedElectronicKey.Name = (string)value;
                    break;
                case 2:
                    reloadedElectronicKey.Notes = (string)value;
                    break;
            }
        }

        #endregion

        #region RemotePD
        /// <summary>
        /// Remote device field conflict. All four mapped fields are strings.
        /// </summary>
        public static async void HandleRemotePDConflict(Interfaces.Entities.Systems.IRemotePD reloadedRemotePD, Interfaces.Entities.Systems.IRemotePD remotePD, int idRemotePD, int idField, object newValue)
        {
            // Only the save is awaited.
            try
            {
                string virtualize = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientRemotePDsGetSetValueFieldEncoderDecoder.EncodeValueFieldToVisualize(idField, newValue);
                // The stored side is read from the reloaded remote device by id and encoded like
                // the on-screen side.
                string currentValue = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientRemotePDsGetSetValueFieldEncoderDecoder.EncodeValueFieldToVisualize(idField, GetNewFieldValue(idField, reloadedRemotePD));

                EditConflictDialogResult result = ClassFactory.Dialogs.GenerateEditConflictDialog().ShowEditConflict(EntityType.RemotePD, idRemotePD.ToString(), idField, currentValue, virtualize);

                switch (result)
                {
                    case EditConflictDialogResult.KeepDBValue:
                        remotePD = reloadedRemotePD;
                        // The field message with the displayed stored text comes first, followed
                        // by the whole-record change.
                        ClassFactory.Managers.MessageManager().Send(new RemotePDFieldKeepDBFieldValueMessage(idField, currentValue));
                        ClassFactory.Managers.MessageManager().Send(new RemotePDChangedMessage(remotePD));
                        break;
                    case EditConflictDialogResult.KeepInScreenValue:
                        remotePD = reloadedRemotePD;
                        // Example: id 3 with new text sets Marking on the reloaded device; Name,
                        // Notes and Label keep their stored values.
                        SetNewFieldValue(idField, remotePD, newValue);

                        // The active system is read at this moment to choose the remote device
                        // actions.
                        await ClassFactory.Managers.ActionManager()
                            .SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem)
                            .RemotePDsActions.SetRemotePDField(remotePD, idRemotePD, idField, currentValue, newValue);

                        ClassFactory.Managers.MessageManager().Send(new RemotePDChangedMessage(remotePD));
                        break;
                    case EditConflictDialogResult.Cancel:
                        // newValue is unboxed as string; anything else ends in the catch block.
                        ClassFactory.Managers.MessageManager().Send(new RemotePDFieldCancelUpdateMessage(idField, (string)newValue));
                        break;
                }
            }
            catch (Exception ex)
            {
                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// Ids 1 to 4 are mapped to string properties; others give null.
        /// </summary>
        private static object GetNewFieldValue(int idField, Interfaces.Entities.Systems.IRemotePD reloadedRemotePD)
        {
            switch (idField)
            {
                case 1:
                    return reloadedRemotePD.Name;
                case 2:
                    return reloadedRemotePD.Notes;
                case 3:
                    return reloadedRemotePD.Marking;
                case 4:
                    return reloadedRemotePD.Label;
            }

            return null;
        }

        /// <summary>
        /// Write map for ids 1 to 4, all strings; other ids are ignored.
        /// </summary>
        private static void SetNewFieldValue(int idField, Interfaces.Entities.Systems.IRemotePD reloadedRemotePD, object value)
        {
            switch (idField)
            {
                case 1:
                    reloadedRemotePD.Name = (string)value;
                    break;
                case 2:
                    reloadedRemotePD.Notes = (string)value;
                    break;
                case 3:
                    reloadedRemotePD.Marking = (string)value;
                    break;
                case 4:
                    reloadedRemotePD.Label = (string)value;
                    break;
            }
        }

        #endregion

        #region KeyGroup

        /// <summary>
        /// Key group field conflict. Only name (1) and notes (2) are mapped.
        /// </summary>
        public static async void HandleKeyGroupConflict(Interfaces.Entities.Systems.IKeyGroup reloadedKeyGroup, Interfaces.Entities.Systems.IKeyGroup keyGroup, int idKeyGroup, int idField, object newValue)
        {
            // Only the save is awaited.
            try
            {
                string virtualize = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientKeyGroupsGetSetValueFieldEncoderDecoder.EncodeValueFieldToVisualize(idField, newValue);
                // The stored side is read from the reloaded key group by id and encoded like the
                // on-screen side.
                string currentValue = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientKeyGroupsGetSetValueFieldEncoderDecoder.EncodeValueFieldToVisualize(idField, GetNewFieldValue(idField, reloadedKeyGroup));

                EditConflictDialogResult result = ClassFactory.Dialogs.GenerateEditConflictDialog().ShowEditConflict(EntityType.KeyGroup, idKeyGroup.ToString(), idField, currentValue, virtualize);

                switch (result)
                {
                    case EditConflictDialogResult.KeepDBValue:
                        keyGroup = reloadedKeyGroup;
                        // The field message is sent before the record message.
                        ClassFactory.Managers.MessageManager().Send(new KeygroupFieldKeepDBFieldValueMessage(idField, currentValue));
                        ClassFactory.Managers.MessageManager().Send(new KeyGroupUpdatedMessage(keyGroup));
                        break;
                    case EditConflictDialogResult.KeepInScreenValue:
                        keyGroup = reloadedKeyGroup;
                        // Writes only Name or Notes on the reloaded group; other ids leave it as
                        // loaded.
                        SetNewFieldValue(idField, keyGroup, newValue);

                        // The active system is resolved here, when the save runs, to choose the
                        // key group actions.
                        await ClassFactory.Managers.ActionManager()
                            .SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem)
                            .KeyGroupsActions.UpdateKeyGroupFieldAsync(keyGroup, idKeyGroup, idField, currentValue, newValue);

                        ClassFactory.Managers.MessageManager().Send(new KeyGroupUpdatedMessage(keyGroup));
                        break;
                    case EditConflictDialogResult.Cancel:
                        // newValue is unboxed as string; a non-string value ends in the catch
                        // block.
                        ClassFactory.Managers.MessageManager().Send(new KeygroupFieldCancelUpdateMessage(idField, (string)newValue));
                        break;
                }

            }
            catch (Exception ex)
            {
                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
            }

        }


        /// <summary>
        /// Only ids 1 and 2 are mapped; others give null.
        /// </summary>
        private static object GetNewFieldValue(int idField, Interfaces.Entities.Systems.IKeyGroup reloadedKeyGroup)
        {
            switch (idField)
            {
                case 1:
                    return reloadedKeyGroup.Name;
                case 2:
                    return reloadedKeyGroup.Notes;
            }

            return null;
        }

        /// <summary>
        /// Write map for the same two ids.
        /// </summary>
        private static void SetNewFieldValue(int idField, Interfaces.Entities.Systems.IKeyGroup reloadedKeyGroup, object value)
        {
            switch (idField)
            {
                case 1:
                    reloadedKeyGroup.Name = (string)value;
                    break;
                case 2:
                    reloadedKeyGroup.Notes = (string)value;
                    break;
            }
        }

        #endregion

        #region CKey
        /// <summary>
        /// Mechanical key field conflict. Mapped ids are 1, 2, 3 and 5; id 4 has no mapping and
        /// reads as null.
        /// </summary>
        public static async void HandleCKeyEditConflict(Interfaces.Entities.Systems.ICKey reloadedCKey, Interfaces.Entities.Systems.ICKey cKey, int idCKey, int idField, object newValue)
        {
            // Only the save is awaited.
            try
            {
                string virtualize = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientCKeysGetSetValueFieldEncoderDecoder.EncodeValueFieldToVisualize(idField, newValue);
                // Id 4 is not mapped, so for it the encoder receives null as the stored value.
                string currentValue = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientCKeysGetSetValueFieldEncoderDecoder.EncodeValueFieldToVisualize(idField, GetNewFieldValue(idField, reloadedCKey));

                EditConflictDialogResult result = ClassFactory.Dialogs.GenerateEditConflictDialog().ShowEditConflict(EntityType.CKey, idCKey.ToString(), idField, currentValue, virtualize);

                switch (result)
                {
                    case EditConflictDialogResult.KeepDBValue:
                        cKey = reloadedCKey;
                        // The field message carries the displayed stored text;
                        // CurrentCKeyUpdatedMessage follows with false as its second argument, the
                        // same as on the save path.
                        ClassFactory.Managers.MessageManager().Send(new CKeyFieldKeepDBFieldValueMessage(idField, currentValue));
                        ClassFactory.Managers.MessageManager().Send(new CurrentCKeyUpdatedMessage(cKey, false));
                        break;
                    case EditConflictDialogResult.KeepInScreenValue:
                        cKey = reloadedCKey;
                        // Example: id 5 with new text sets CatalogNr on the reloaded key; id 4
                        // writes nothing.
                        SetNewFieldValue(idField, cKey, newValue);

                        // The active system is read here to choose the key actions for the save.
                        await ClassFactory.Managers.ActionManager()
                            .SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem)
                            .CKeysActions.SetCKeyFieldAsync(cKey, idCKey, idField, currentValue, newValue);

                        ClassFactory.Managers.MessageManager().Send(new CurrentCKeyUpdatedMessage(cKey, false));
                        break;
                    case EditConflictDialogResult.Cancel:
                        // newValue is unboxed as string; a non-string value ends in the catch
                        // block.
                        ClassFactory.Managers.MessageManager().Send(new CKeyFieldCancelUpdateMessage(idField, (string)newValue));
                        break;
                }
            }
            catch (Exception ex)
            {
                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
            }

        }


        /// <summary>
        /// Ids 1, 2, 3 and 5 are mapped; id 4 and unknown ids give null.
        /// </summary>
        private static object GetNewFieldValue(int idField, Interfaces.Entities.Systems.ICKey reloadedCKey)
        {
            switch (idField)
            {
                case 1:
                    return reloadedCKey.Name;
                case 2:
                    return reloadedCKey.AlternativeMarking;
                case 3:
                    return reloadedCKey.Notes;
                case 5:
                    return reloadedCKey.CatalogNr;
            }

            return null;
        }

        /// <summary>
        /// Write map for the same four ids, all strings.
        /// </summary>
        private static void SetNewFieldValue(int idField, Interfaces.Entities.Systems.ICKey reloadedCKey, object value)
        {
            switch (idField)
            {
                case 1:
                    reloadedCKey.Name = (string)value;
                    break;
                case 2:
                    reloadedCKey.AlternativeMarking = (string)value;
                    break;
                case 3:
                    reloadedCKey.Notes = (string)value;
                    break;
                case 5:
                    reloadedCKey.CatalogNr = (string)value;
                    break;
            }
        }
        #endregion

        #region ElectronicProductGeneral
        /// <summary>
        /// Electronic product conflict for the general section. The third argument of the field
        /// messages marks the section: general uses 0 here.
        /// </summary>
        public static void HandleElectronicProductGeneralConflict(IElectronicProduct reloadedElectronicProduct, IElectronicProduct electronicProduct, int idElectronicProduct, int idField, object newValue)
        {
            try
            {
                // The general-section encoder is used for both sides with the same id.
                string virtualize = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientElectronicProductsGetSetValueFieldEncoderDecoder.EncodeValueGeneralFieldToVisualize(idField, newValue);
                string currentValue = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientElectronicProductsGetSetValueFieldEncoderDecoder.EncodeValueGeneralFieldToVisualize(idField, GetNewGeneralFieldValue(idField, reloadedElectronicProduct));

                EditConflictDialogResult result = ClassFactory.Dialogs.GenerateEditConflictDialog().ShowEditConflict(EntityType.ElectronicProduct, idElectronicProduct.ToString(), idField, currentValue, virtualize);

                switch (result)
                {
                    case EditConflictDialogResult.KeepDBValue:
                        electronicProduct = reloadedElectronicProduct;
                        // Keeping the stored value sends the displayed stored text with 0 as the
                        // third argument, then the whole product.
                        ClassFactory.Managers.MessageManager().Send(new ElectronicProductFieldKeepDBFieldValueMessage(idField, currentValue, 0));
                        ClassFactory.Managers.MessageManager().Send(new ElectronicProductChangedMessage(electronicProduct));
                        break;
                    case EditConflictDialogResult.KeepInScreenValue:
                        electronicProduct = reloadedElectronicProduct;
                        // Example: id 4 expects a boxed short, so a boxed int 3 there throws
                        // InvalidCastException inside this try.
                        SetNewGeneralFieldValue(idField, electronicProduct, newValue);
                        // This async save is started without being awaited, so the change message
                        // below goes out before the save completes, and a failure in the save does
                        // not reach this catch block.
                        ClassFactory.Managers.ActionManager().ElectronicProductActions.SetElectronicProductGeneralFieldAsync(electronicProduct, idElectronicProduct, idField, currentValue, newValue);
                        ClassFactory.Managers.MessageManager().Send(new ElectronicProductChangedMessage(electronicProduct));
                        break;
                    case EditConflictDialogResult.Cancel:
                        // Cancel sends the text form of newValue with 0 as the section marker.
                        ClassFactory.Managers.MessageManager().Send(new ElectronicProductFieldCancelUpdateMessage(idField, newValue?.ToString(), 0));
                        break;
                }

            }
            catch (Exception ex)
            {
                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
            }

        }

        /// <summary>
        /// General section read map. Ids 4 and 5 read from BoardInfo, and 6 from the general
        /// features, all of which must be non-null.
        /// </summary>
        private static object GetNewGeneralFieldValue(int idField, Interfaces.Entities.ElectronicProducts.IElectronicProduct reloadedElectronicProduct)
        {
            // Ids 4 and 5 need BoardInfo to be non-null, and id 6 needs the general features.
            switch (idField)
            {
                case 1:
                    return reloadedElectronicProduct.Name;
                case 2:
                    return reloadedElectronicProduct.Number;
                case 3:
                    return reloadedElectronicProduct.Version;
                case 4:
                    return reloadedElectronicProduct.BoardInfo.Number;
                case 5:
                    return reloadedElectronicProduct.BoardInfo.Version;
                case 6:
                    return reloadedElectronicProduct.ElectronicProductGeneralFeatures.ComponentAssembled;
                case 7:
                    return reloadedElectronicProduct.Active;
                case 8:
                    return reloadedElectronicProduct.Notes;
            }
            return null;
        }

        /// <summary>
        /// Types are strict unboxing: int for 2, 3 and 6, short for 4 and 5, bool for 7, and string
        /// for 1 and 8. For example, a boxed int 3 for id 4 throws.
        /// </summary>
        private static void SetNewGeneralFieldValue(int idField, Interfaces.Entities.ElectronicProducts.IElectronicProduct reloadedElectronicProduct, object value)
        {
            switch (idField)
            {
                case 1:
                    reloadedElectronicProduct.Name = (string)value;
                    break;
                case 2:
                    reloadedElectronicProduct.Number = (int)value;
                    break;
                case 3:
                    reloadedElectronicProduct.Version = (int)value;
                    break;
                case 4:
                    // BoardInfo must be non-null, and the value is unboxed as short.
                    reloadedElectronicProduct.BoardInfo.Number = (short)value;
                    break;
                case 5:
                    reloadedElectronicProduct.BoardInfo.Version = (short)value;
                    break;
                case 6:
                    reloadedElectronicProduct.ElectronicProductGeneralFeatures.ComponentAssembled = (int)value;
                    break;
                case 7:
                    reloadedElectronicProduct.Active = (bool)value;
                    break;
                case 8:
                    reloadedElectronicProduct.Notes = (string)value;
                    break;
            }
        }
        #endregion

        #region ElectronicProductOptions
        /// <summary>
        /// Options section conflict. Field ids are values of ElectronicProductOptionField. The
        /// cancel message uses section marker 1.
        /// </summary>
        public static void HandleElectronicProductOptionsEditConflict(IElectronicProduct reloadedElectronicProduct, IElectronicProduct electronicProduct, int idElectronicProduct, int idField, object newValue)
        {
            try
            {
                // Option values are encoded with the options encoder, using the enum-based id.
                string virtualize = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientElectronicProductsGetSetValueFieldEncoderDecoder.EncodeValueOptionFieldToVisualize(idField, newValue);
                string currentValue = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientElectronicProductsGetSetValueFieldEncoderDecoder.EncodeValueOptionFieldToVisualize(idField, GetNewOptionsFieldValue(idField, reloadedElectronicProduct));

                EditConflictDialogResult result = ClassFactory.Dialogs.GenerateEditConflictDialog().ShowEditConflict(EntityType.ElectronicProduct, idElectronicProduct.ToString(), idField, currentValue, virtualize);

                switch (result)
                {
                    case EditConflictDialogResult.KeepDBValue:
                        electronicProduct = reloadedElectronicProduct;
                        // The keep-stored message is built with 0 as its third argument, as in the
                        // general section.
                        ClassFactory.Managers.MessageManager().Send(new ElectronicProductFieldKeepDBFieldValueMessage(idField, currentValue, 0));
                        ClassFactory.Managers.MessageManager().Send(new ElectronicProductChangedMessage(electronicProduct));
                        break;
                    case EditConflictDialogResult.KeepInScreenValue:
                        electronicProduct = reloadedElectronicProduct;
                        // Depending on the option, the reloaded product is changed in its key,
                        // general or cylinder feature block.
                        SetNewOptionsFieldValue(idField, electronicProduct, newValue);
                        // Not awaited and not async in name; the change message follows
                        // immediately after the call.
                        ClassFactory.Managers.ActionManager().ElectronicProductActions.SetElectronicProductOptionField(electronicProduct, idElectronicProduct, idField, currentValue, newValue);
                        ClassFactory.Managers.MessageManager().Send(new ElectronicProductChangedMessage(electronicProduct));
                        break;
                    case EditConflictDialogResult.Cancel:
                        // Many option fields are bool or numeric, so newValue is sent as text.
                        ClassFactory.Managers.MessageManager().Send(new ElectronicProductFieldCancelUpdateMessage(idField, newValue?.ToString(), 1));
                        break;
                }

            }
            catch (Exception ex)
            {
                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
            }

        }

        /// <summary>
        /// The int id is cast to the enum, so the numbering of ElectronicProductOptionField defines
        /// which property is read. Values not listed return null.
        /// </summary>
        internal static object GetNewOptionsFieldValue(int idField, Interfaces.Entities.ElectronicProducts.IElectronicProduct reloadedElectronicProduct)
        {
            // Any int converts to the enum without a range check, so an id with no listed member
            // just returns null.
            switch ((ElectronicProductOptionField)idField)
            {
                case ElectronicProductOptionField.BatteryCapacityNoLoad:
                    // The key, general and cylinder feature blocks must each be non-null for the
                    // options that are read from them.
                    return reloadedElectronicProduct.ElectronicProductKeyFeatures.BatteryNoLoadIsDriven;
                case ElectronicProductOptionField.BatteryCapacityLowLoad:
                    return reloadedElectronicProduct.ElectronicProductKeyFeatures.BatteryDrivingLoad;
                case ElectronicProductOptionField.ShutdownTimeout:
                    return reloadedElectronicProduct.ElectronicProductGeneralFeatures.ShutdownTimeOut;
                case ElectronicProductOptionField.AuditTrailRepeatTime:
                    return reloadedElectronicProduct.ElectronicProductGeneralFeatures.AuditRepeatTime;
                case ElectronicProductOptionField.AuditTrailUsePermitted:
                    return reloadedElectronicProduct.ElectronicProductGeneralFeatures.AuditTrailUsePermited;
                case ElectronicProductOptionField.CircularNormalAuditTrail:
                    return reloadedElectronicProduct.ElectronicProductKeyFeatures.CircularNormalAuditTrail;
                case ElectronicProductOptionField.AuditTrailRecordingActivated:
                    return reloadedElectronicProduct.ElectronicProductGeneralFeatures.RecordingInAuditTrailActivated;
                case ElectronicProductOptionField.AuditTrailCloseEventRecordingActivated:
                    return reloadedElectronicProduct.ElectronicProductGeneralFeatures.CloseEventRecordingInAuditTrail;
                case ElectronicProductOptionField.NatIndexActivated:
                    return reloadedElectronicProduct.ElectronicProductGeneralFeatures.NATIndexActivated;
                case ElectronicProductOptionField.SupportCliqGo:
                    return reloadedElectronicProduct.ElectronicProductGeneralFeatures.SupportCLIQGO;
                case ElectronicProductOptionField.BuzzerActivated:
                    return reloadedElectronicProduct.ElectronicProductGeneralFeatures.BuzzerActivated;
                case ElectronicProductOptionField.LedOperationActivated:
                    return reloadedElectronicProduct.ElectronicProductGeneralFeatures.LEDOperationActivated;
                case ElectronicProductOptionField.WriteToFlashAfterBigCapLoading:
                    return reloadedElectronicProduct.ElectronicProductGeneralFeatures.WriteToFlashAfterBigCapLoading;
                case ElectronicProductOptionField.AutomaticDstAdjustment:
                    return reloadedElectronicProduct.ElectronicProductGeneralFeatures.AutomaticDSTAdjustment;
                case ElectronicProductOptionField.Quartz:
                    return reloadedElectronicProduct.ElectronicProductKeyFeatures.Quartz;
                case ElectronicProductOptionField.HandleExpirationRights:
                    return reloadedElectronicProduct.ElectronicProductKeyFeatures.HandleExpirationRights;
                case ElectronicProductOptionField.QtyTimeWindows:
                    return reloadedElectronicProduct.ElectronicProductKeyFeatures.QtyTimeWindows;
                case ElectronicProductOptionField.ElectricalClosing:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.ElectricalClosing;
                case ElectronicProductOptionField.LoadBigCapTo2_7v:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.LoadBigCapTo2_7v;
                case ElectronicProductOptionField.LockSaunaSchedule:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.LockSaunaSchedule;
                case ElectronicProductOptionField.SequenceLockPossible:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.SequenceLock;
                case ElectronicProductOptionField.SequenceLockKeyGroupSupported:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.SequenceLockKeyGroup;
                case ElectronicProductOptionField.DelayLockTime:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.DelayLockTime;
                case ElectronicProductOptionField.VerboseNAT:
                    return reloadedElectronicProduct.ElectronicProductKeyFeatures.VerboseNAT;
                case ElectronicProductOptionField.ExternalMemory:
                    return reloadedElectronicProduct.ElectronicProductKeyFeatures.ExternalMemory;
                case ElectronicProductOptionField.PairingMode:
                    return reloadedElectronicProduct.ElectronicProductKeyFeatures.PairingMode;
            }
            return null;
        }

        /// <summary>
        /// Option types: short for the battery and shutdown values, int for the audit repeat time
        /// and the time-window count, byte for the delay lock time and external memory, and bool
        /// for the rest. PairingMode can be read but has no setter case, so keeping the on-screen
        /// value leaves it as stored.
        /// </summary>
        private static void SetNewOptionsFieldValue(int idField, Interfaces.Entities.ElectronicProducts.IElectronicProduct reloadedElectronicProduct, object value)
        {
            // The same unchecked enum conversion as in the read map; an unlisted id writes
            // nothing.
            switch ((ElectronicProductOptionField)idField)
            {
                case ElectronicProductOptionField.BatteryCapacityNoLoad:
                    // Needs a boxed short, so a boxed int battery value would throw.
                    reloadedElectronicProduct.ElectronicProductKeyFeatures.BatteryNoLoadIsDriven = (short)value;
                    break;
                case ElectronicProductOptionField.BatteryCapacityLowLoad:
                    reloadedElectronicProduct.ElectronicProductKeyFeatures.BatteryDrivingLoad = (short)value;
                    break;
                case ElectronicProductOptionField.ShutdownTimeout:
                    reloadedElectronicProduct.ElectronicProductGeneralFeatures.ShutdownTimeOut = (short)value;
                    break;
                case ElectronicProductOptionField.AuditTrailRepeatTime:
                    reloadedElectronicProduct.ElectronicProductGeneralFeatures.AuditRepeatTime = (int)value;
                    break;
                case ElectronicProductOptionField.AuditTrailUsePermitted:
                    reloadedElectronicProduct.ElectronicProductGeneralFeatures.AuditTrailUsePermited = (bool)value;
                    break;
                case ElectronicProductOptionField.CircularNormalAuditTrail:
                    reloadedElectronicProduct.ElectronicProductKeyFeatures.CircularNormalAuditTrail = (bool)value;
                    break;
                case ElectronicProductOptionField.AuditTrailRecordingActivated:
                    reloadedElectronicProduct.ElectronicProductGeneralFeatures.RecordingInAuditTrailActivated = (bool)value;
                    break;
                case ElectronicProductOptionField.AuditTrailCloseEventRecordingActivated:
                    reloadedElectronicProduct.ElectronicProductGeneralFeatures.CloseEventRecordingInAuditTrail = (bool)value;
                    break;
                case ElectronicProductOptionField.NatIndexActivated:
                    reloadedElectronicProduct.ElectronicProductGeneralFeatures.NATIndexActivated = (bool)value;
                    break;
                case ElectronicProductOptionField.SupportCliqGo:
                    reloadedElectronicProduct.ElectronicProductGeneralFeatures.SupportCLIQGO = (bool)value;
                    break;
                case ElectronicProductOptionField.BuzzerActivated:
                    reloadedElectronicProduct.ElectronicProductGeneralFeatures.BuzzerActivated = (bool)value;
                    break;
                case ElectronicProductOptionField.LedOperationActivated:
                    reloadedElectronicProduct.ElectronicProductGeneralFeatures.LEDOperationActivated = (bool)value;
                    break;
                case ElectronicProductOptionField.WriteToFlashAfterBigCapLoading:
                    reloadedElectronicProduct.ElectronicProductGeneralFeatures.WriteToFlashAfterBigCapLoading = (bool)value;
                    break;
                case ElectronicProductOptionField.AutomaticDstAdjustment:
                    reloadedElectronicProduct.ElectronicProductGeneralFeatures.AutomaticDSTAdjustment = (bool)value;
                    break;
                case ElectronicProductOptionField.Quartz:
                    reloadedElectronicProduct.ElectronicProductKeyFeatures.Quartz = (bool)value;
                    break;
                case ElectronicProductOptionField.HandleExpirationRights:
                    reloadedElectronicProduct.ElectronicProductKeyFeatures.HandleExpirationRights = (bool)value;
                    break;
                case ElectronicProductOptionField.QtyTimeWindows:
                    reloadedElectronicProduct.ElectronicProductKeyFeatures.QtyTimeWindows = (int)value;
                    break;
                case ElectronicProductOptionField.ElectricalClosing:
                    reloadedElectronicProduct.ElectronicProductCylFeatures.ElectricalClosing = (bool)value;
                    break;
                case ElectronicProductOptionField.LoadBigCapTo2_7v:
                    reloadedElectronicProduct.ElectronicProductCylFeatures.LoadBigCapTo2_7v = (bool)value;
                    break;
                case ElectronicProductOptionField.LockSaunaSchedule:
                    reloadedElectronicProduct.ElectronicProductCylFeatures.LockSaunaSchedule = (bool)value;
                    break;
                case ElectronicProductOptionField.SequenceLockPossible:
                    reloadedElectronicProduct.ElectronicProductCylFeatures.SequenceLock = (bool)value;
                    break;
                case ElectronicProductOptionField.SequenceLockKeyGroupSupported:
                    reloadedElectronicProduct.ElectronicProductCylFeatures.SequenceLockKeyGroup = (bool)value;
                    break;
                case ElectronicProductOptionField.DelayLockTime:
                    // Needs a boxed byte.
                    reloadedElectronicProduct.ElectronicProductCylFeatures.DelayLockTime = (byte)value;
                    break;
                case ElectronicProductOptionField.VerboseNAT:
                    reloadedElectronicProduct.ElectronicProductKeyFeatures.VerboseNAT = (bool)value;
                    break;
                case ElectronicProductOptionField.ExternalMemory:
                    reloadedElectronicProduct.ElectronicProductKeyFeatures.ExternalMemory = (byte)value;
                    break;
            }
        }
        #endregion

        #region ElectronicProductListSizes
        /// <summary>
        /// List sizes section conflict. The cancel message uses section marker 2.
        /// </summary>
        public static void HandleElectronicProductListSizesEditConflict(IElectronicProduct reloadedElectronicProduct, IElectronicProduct electronicProduct, int idElectronicProduct, int idField, object newValue)
        {
            try
            {
                // The list sizes encoder is used for both sides with the same id.
                string virtualize = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientElectronicProductsGetSetValueFieldEncoderDecoder.EncodeValueListSizesFieldToVisualize(idField, newValue);
                string currentValue = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientElectronicProductsGetSetValueFieldEncoderDecoder.EncodeValueListSizesFieldToVisualize(idField, GetNewListSizesFieldValue(idField, reloadedElectronicProduct));

                EditConflictDialogResult result = ClassFactory.Dialogs.GenerateEditConflictDialog().ShowEditConflict(EntityType.ElectronicProduct, idElectronicProduct.ToString(), idField, currentValue, virtualize);

                switch (result)
                {
                    case EditConflictDialogResult.KeepDBValue:
                        electronicProduct = reloadedElectronicProduct;
                        // The keep-stored message uses 0 as its third argument, while the cancel
                        // message below uses 2.
                        ClassFactory.Managers.MessageManager().Send(new ElectronicProductFieldKeepDBFieldValueMessage(idField, currentValue, 0));
                        ClassFactory.Managers.MessageManager().Send(new ElectronicProductChangedMessage(electronicProduct));
                        break;
                    case EditConflictDialogResult.KeepInScreenValue:
                        electronicProduct = reloadedElectronicProduct;
                        SetNewListSizesFieldValue(idField, electronicProduct, newValue);
                        // The save receives the product after SetNewListSizesFieldValue, so paired
                        // limits are already set.
                        ClassFactory.Managers.ActionManager().ElectronicProductActions.SetElectronicProductListSizesField(electronicProduct, idElectronicProduct, idField, currentValue, newValue);
                        ClassFactory.Managers.MessageManager().Send(new ElectronicProductChangedMessage(electronicProduct));
                        break;
                    case EditConflictDialogResult.Cancel:
                        // Cancel sends the text form of newValue; a boxed 200 becomes "200".
                        ClassFactory.Managers.MessageManager().Send(new ElectronicProductFieldCancelUpdateMessage(idField, newValue?.ToString(), 2));
                        break;
                }

            }
            catch (Exception ex)
            {
                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
            }

        }

        /// <summary>
        /// List sizes read map, ids 1 to 6. Each returns a single max size.
        /// </summary>
        internal static object GetNewListSizesFieldValue(int idField, Interfaces.Entities.ElectronicProducts.IElectronicProduct reloadedElectronicProduct)
        {
            // The list sizes object must be non-null. Unknown ids give null.
            switch (idField)
            {
                case 1:
                    return reloadedElectronicProduct.CLIQListSizes.LOAKMaxSize;
                case 2:
                    return reloadedElectronicProduct.CLIQListSizes.LOALMaxSize;
                case 3:
                    return reloadedElectronicProduct.CLIQListSizes.NATMaxSize;
                case 4:
                    return reloadedElectronicProduct.CLIQListSizes.FATMaxSize;
                case 5:
                    return reloadedElectronicProduct.CLIQListSizes.ATBufferMaxSize;
                case 6:
                    return reloadedElectronicProduct.CLIQListSizes.SysLogMaxSize;
            }
            return null;
        }

        /// <summary>
        /// Some ids write two limits at once. For example, id 1 with value 200 sets both LOAK and
        /// LOT to 200; id 2 also sets LOUK; id 5 also sets MaxTimeWindows. These pairs must stay in
        /// step with each other.
        /// </summary>
        private static void SetNewListSizesFieldValue(int idField, Interfaces.Entities.ElectronicProducts.IElectronicProduct reloadedElectronicProduct, object value)
        {
            switch (idField)
            {
                case 1: //LOAK
                    // Both assignments unbox the same object, so the two limits always get the
                    // same number.
                    reloadedElectronicProduct.CLIQListSizes.LOAKMaxSize = (int)value;
                    reloadedElectronicProduct.CLIQListSizes.LOTMaxSize = (int)value;
                    break;
                case 2: //LOAL
                    reloadedElectronicProduct.CLIQListSizes.LOALMaxSize = (int)value;
                    reloadedElectronicProduct.CLIQListSizes.LOUKMaxSize = (int)value;
                    break;
                case 3: //NAT
                    reloadedElectronicProduct.CLIQListSizes.NATMaxSize = (int)value;
                    break;
                case 4: //FAT
                    reloadedElectronicProduct.CLIQListSizes.FATMaxSize = (int)value;
                    break;
                case 5: //AT
                    reloadedElectronicProduct.CLIQListSizes.ATBufferMaxSize = (int)value;
                    reloadedElectronicProduct.CLIQListSizes.MaxTimeWindows = (int)value;
                    break;
                case 6: //SysLog
                    reloadedElectronicProduct.CLIQListSizes.SysLogMaxSize = (int)value;
                    break;
            }
        }
        #endregion

        #region ElectronicKeyFirmwareDataSettings
        /// <summary>
        /// Key firmware data settings conflict. The cancel message uses section marker 3.
        /// </summary>
        public static void HandleElectronicProductKeyFirmwareDataSettingsEditConflict(IElectronicProduct reloadedElectronicProduct, IElectronicProduct electronicProduct, int idElectronicProduct, int idField, object newValue)
        {
            try
            {
                // The key firmware settings encoder is used for both sides with the same id.
                string virtualize = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientElectronicProductsGetSetValueFieldEncoderDecoder.EncodeValueKeyFirmwareDataSettingsFieldToVisualize(idField, newValue);
                string currentValue = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientElectronicProductsGetSetValueFieldEncoderDecoder.EncodeValueKeyFirmwareDataSettingsFieldToVisualize(idField, GetNewKeyFirmwareDataSettingsFieldValue(idField, reloadedElectronicProduct));

                EditConflictDialogResult result = ClassFactory.Dialogs.GenerateEditConflictDialog().ShowEditConflict(EntityType.ElectronicProduct, idElectronicProduct.ToString(), idField, currentValue, virtualize);

                switch (result)
                {
                    case EditConflictDialogResult.KeepDBValue:
                        electronicProduct = reloadedElectronicProduct;
                        // The keep-stored message uses 0 as its third argument, while this
                        // section's cancel message uses 3.
                        ClassFactory.Managers.MessageManager().Send(new ElectronicProductFieldKeepDBFieldValueMessage(idField, currentValue, 0));
                        ClassFactory.Managers.MessageManager().Send(new ElectronicProductChangedMessage(electronicProduct));
                        break;
                    case EditConflictDialogResult.KeepInScreenValue:
                        electronicProduct = reloadedElectronicProduct;
                        SetNewKeyFirmwareDataSettingsFieldValue(idField, electronicProduct, newValue);
                        // The save receives the product with one short value replaced and the
                        // encoded stored text as the previous value.
                        ClassFactory.Managers.ActionManager().ElectronicProductActions.SetElectronicProductKeyFirmwareDataSettingsField(electronicProduct, idElectronicProduct, idField, currentValue, newValue);
                        ClassFactory.Managers.MessageManager().Send(new ElectronicProductChangedMessage(electronicProduct));
                        break;
                    case EditConflictDialogResult.Cancel:
                        // Cancel sends the text form of newValue; a boxed short 5 becomes "5".
                        ClassFactory.Managers.MessageManager().Send(new ElectronicProductFieldCancelUpdateMessage(idField, newValue?.ToString(), 3));
                        break;
                }

            }
            catch (Exception ex)
            {
                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
            }

        }

        /// <summary>
        /// Ids 1 to 3 read from the key features block, which must be non-null; other ids give
        /// null.
        /// </summary>
        internal static object GetNewKeyFirmwareDataSettingsFieldValue(int idField, Interfaces.Entities.ElectronicProducts.IElectronicProduct reloadedElectronicProduct)
        {
            switch (idField)
            {
                case 1:
                    return reloadedElectronicProduct.ElectronicProductKeyFeatures.KeyHardTry;
                case 2:
                    return reloadedElectronicProduct.ElectronicProductKeyFeatures.GoodIndicationDelay;
                case 3:
                    return reloadedElectronicProduct.ElectronicProductKeyFeatures.BadIndicationDelay;
            }
            return null;
        }

        /// <summary>
        /// All three settings are unboxed as short. A boxed int such as 5 would throw
        /// InvalidCastException.
        /// </summary>
        private static void SetNewKeyFirmwareDataSettingsFieldValue(int idField, Interfaces.Entities.ElectronicProducts.IElectronicProduct reloadedElectronicProduct, object value)
        {
            switch (idField)
            {
                case 1:
                    reloadedElectronicProduct.ElectronicProductKeyFeatures.KeyHardTry = (short)value;
                    break;
                case 2:
                    reloadedElectronicProduct.ElectronicProductKeyFeatures.GoodIndicationDelay = (short)value;
                    break;
                case 3:
                    reloadedElectronicProduct.ElectronicProductKeyFeatures.BadIndicationDelay = (short)value;
                    break;
            }
        }
        #endregion

        #region ElectronicProductMotorDriver1
        /// <summary>
        /// Motor driver 1 conflict. Motor sections use section marker 0 in both field messages, the
        /// same as the general section.
        /// </summary>
        public static void HandleElectronicProductMotor1EditConflict(IElectronicProduct reloadedElectronicProduct, IElectronicProduct electronicProduct, int idElectronicProduct, int idField, object newValue)
        {
            try
            {
                // The motor driver 1 encoder is used for both sides with the same id.
                string virtualize = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientElectronicProductsGetSetValueFieldEncoderDecoder.EncodeValueMotorDriver1FieldToVisualize(idField, newValue);
                string currentValue = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientElectronicProductsGetSetValueFieldEncoderDecoder.EncodeValueMotorDriver1FieldToVisualize(idField, GetNewMotor1FieldValue(idField, reloadedElectronicProduct));

                EditConflictDialogResult result = ClassFactory.Dialogs.GenerateEditConflictDialog().ShowEditConflict(EntityType.ElectronicProduct, idElectronicProduct.ToString(), idField, currentValue, virtualize);

                switch (result)
                {
                    case EditConflictDialogResult.KeepDBValue:
                        electronicProduct = reloadedElectronicProduct;
                        // The field message and then the product change are sent; nothing is
                        // saved.
                        ClassFactory.Managers.MessageManager().Send(new ElectronicProductFieldKeepDBFieldValueMessage(idField, currentValue, 0));
                        ClassFactory.Managers.MessageManager().Send(new ElectronicProductChangedMessage(electronicProduct));
                        break;
                    case EditConflictDialogResult.KeepInScreenValue:
                        electronicProduct = reloadedElectronicProduct;
                        SetNewMotor1FieldValue(idField, electronicProduct, newValue);
                        // The save receives the product with one motor value replaced and the
                        // encoded stored text as the previous value.
                        ClassFactory.Managers.ActionManager().ElectronicProductActions.SetElectronicProductMotor1Field(electronicProduct, idElectronicProduct, idField, currentValue, newValue);
                        ClassFactory.Managers.MessageManager().Send(new ElectronicProductChangedMessage(electronicProduct));
                        break;
                    case EditConflictDialogResult.Cancel:
                        // Cancel sends the text form of newValue with 0 as the section marker.
                        ClassFactory.Managers.MessageManager().Send(new ElectronicProductFieldCancelUpdateMessage(idField, newValue?.ToString(), 0));
                        break;
                }
            }
            catch (Exception ex)
            {
                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
            }

        }

        /// <summary>
        /// Id 1 returns the MotorDirection enum, while the setter expects a short, so the read and
        /// write sides differ in type for this field.
        /// </summary>
        internal static object GetNewMotor1FieldValue(int idField, Interfaces.Entities.ElectronicProducts.IElectronicProduct reloadedElectronicProduct)
        {
            switch (idField)
            {
                case 1:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDirection;
                case 2:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorHardTry;
                case 3:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_1_NumberOfPulses;
                case 4:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_1_PulseLength;
                case 5:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_1_DelayBetweenPulses;
                case 6:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_1_NumberOfTries;
                case 7:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_1_DelayBetweenTries;
                case 8:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_1_LowForceTailLength;
            }
            return null;
        }

        /// <summary>
        /// Per-field unboxing: short for 1 and 2, ushort for 7, and byte for the rest.
        /// </summary>
        private static void SetNewMotor1FieldValue(int idField, Interfaces.Entities.ElectronicProducts.IElectronicProduct reloadedElectronicProduct, object value)
        {
            switch (idField)
            {
                case 1:
                    // Direction is sent as a short code: 0 selects MP and 1 selects MN. Any other
                    // code leaves the direction unchanged.
                    if ((short)value == 0)
                        {reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDirection = OnlineSOs.Enumerations.CLIQ.ElectronicProducts.MotorDirectionTypeSO.MP;}
                    // These are independent ifs, but once 0 has set MP the second test fails, so
                    // the result matches an else-if. A null value throws at the first unboxing.
                    if ((short)value == 1)
                        {reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDirection = OnlineSOs.Enumerations.CLIQ.ElectronicProducts.MotorDirectionTypeSO.MN;}
                    break;
                case 2:
                    reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorHardTry = (short)value;
                    break;
                case 3:
                    reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_1_NumberOfPulses = (byte)value;
                    break;
                case 4:
                    reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_1_PulseLength = (byte)value;
                    break;
                case 5:
                    reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_1_DelayBetweenPulses = (byte)value;
                    break;
                case 6:
                    reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_1_NumberOfTries = (byte)value;
                    break;
                case 7:
                    // Needs a boxed ushort.
                    reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_1_DelayBetweenTries = (ushort)value;
                    break;
                case 8:
                    reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_1_LowForceTailLength = (byte)value;
                    break;
            }
        }
        #endregion

        #region ElectronicProductMotorDriver2
        /// <summary>
        /// Motor driver 2 conflict. Direction and hard-try are shared with the other motor
        /// sections, so ids 1 and 2 affect the same properties.
        /// </summary>
        public static void HandleElectronicProductMotor2EditConflict(IElectronicProduct reloadedElectronicProduct, IElectronicProduct electronicProduct, int idElectronicProduct, int idField, object newValue)
        {
            try
            {
                // The motor driver 2 encoder is used for both sides with the same id.
                string virtualize = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientElectronicProductsGetSetValueFieldEncoderDecoder.EncodeValueMotorDriver2FieldToVisualize(idField, newValue);
                string currentValue = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientElectronicProductsGetSetValueFieldEncoderDecoder.EncodeValueMotorDriver2FieldToVisualize(idField, GetNewMotor2FieldValue(idField, reloadedElectronicProduct));

                EditConflictDialogResult result = ClassFactory.Dialogs.GenerateEditConflictDialog().ShowEditConflict(EntityType.ElectronicProduct, idElectronicProduct.ToString(), idField, currentValue, virtualize);

                switch (result)
                {
                    case EditConflictDialogResult.KeepDBValue:
                        electronicProduct = reloadedElectronicProduct;
                        // The field message and then the product change are sent; nothing is
                        // saved.
                        ClassFactory.Managers.MessageManager().Send(new ElectronicProductFieldKeepDBFieldValueMessage(idField, currentValue, 0));
                        ClassFactory.Managers.MessageManager().Send(new ElectronicProductChangedMessage(electronicProduct));
                        break;
                    case EditConflictDialogResult.KeepInScreenValue:
                        electronicProduct = reloadedElectronicProduct;
                        SetNewMotor2FieldValue(idField, electronicProduct, newValue);
                        // The save receives the product with one motor value or array element
                        // replaced.
                        ClassFactory.Managers.ActionManager().ElectronicProductActions.SetElectronicProductMotor2Field(electronicProduct, idElectronicProduct, idField, currentValue, newValue);
                        ClassFactory.Managers.MessageManager().Send(new ElectronicProductChangedMessage(electronicProduct));
                        break;
                    case EditConflictDialogResult.Cancel:
                        // Cancel sends the text form of newValue with 0 as the section marker.
                        ClassFactory.Managers.MessageManager().Send(new ElectronicProductFieldCancelUpdateMessage(idField, newValue?.ToString(), 0));
                        break;
                }
            }
            catch (Exception ex)
            {
                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
            }

        }

        /// <summary>
        /// Ids 5 to 10 read pulse lengths 0 to 5, and ids 13 to 17 read pulse delays 0 to 4. The
        /// arrays must hold at least 6 and 5 entries, or IndexOutOfRangeException is thrown.
        /// </summary>
        internal static object GetNewMotor2FieldValue(int idField, Interfaces.Entities.ElectronicProducts.IElectronicProduct reloadedElectronicProduct)
        {
            switch (idField)
            {
                case 1:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDirection;
                case 2:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorHardTry;
                case 3:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_2_NumberOfPulses;
                case 4:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_2_NumberOfTries;
                case 5:
                    // Example: id 7 reads PulseLength[2], because ids 5 to 10 map to indexes 0 to
                    // 5.
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_2_PulseLength[0];
                case 6:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_2_PulseLength[1];
                case 7:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_2_PulseLength[2];
                case 8:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_2_PulseLength[3];
                case 9:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_2_PulseLength[4];
                case 10:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_2_PulseLength[5];
                case 11:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_2_LowForceTailLength;
                case 12:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_2_DelayBetweenTries;
                case 13:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_2_PulseDelay[0];
                case 14:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_2_PulseDelay[1];
                case 15:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_2_PulseDelay[2];
                case 16:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_2_PulseDelay[3];
                case 17:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_2_PulseDelay[4];
            }
            return null;
        }

        /// <summary>
        /// Array elements are written in place on the reloaded product's arrays. Index mapping: id
        /// 5 goes to PulseLength[0], and so on up to id 10 for [5]; id 13 goes to PulseDelay[0],
        /// and so on up to id 17 for [4]. Id 12 is a ushort; the other array and count values are
        /// bytes.
        /// </summary>
        private static void SetNewMotor2FieldValue(int idField, Interfaces.Entities.ElectronicProducts.IElectronicProduct reloadedElectronicProduct, object value)
        {
            switch (idField)
            {
                case 1:
                    // Same direction coding as motor driver 1: 0 selects MP, 1 selects MN, and
                    // other codes are ignored.
                    if ((short)value == 0)
                    { reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDirection = OnlineSOs.Enumerations.CLIQ.ElectronicProducts.MotorDirectionTypeSO.MP; }
                    if ((short)value == 1)
                    { reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDirection = OnlineSOs.Enumerations.CLIQ.ElectronicProducts.MotorDirectionTypeSO.MN; }
                    break;
                case 2:
                    reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorHardTry = (short)value;
                    break;
                case 3:
                    reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_2_NumberOfPulses = (byte)value;
                    break;
                case 4:
                    reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_2_NumberOfTries = (byte)value;
                    break;
                case 5:
                    // The element is written into the array object that MotorInfo holds, so any
                    // other holder of that array sees the change.
                    reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_2_PulseLength[0] = (byte)value;
                    break;
                case 6:
                    reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_2_PulseLength[1] = (byte)value;
                    break;
                case 7:
                    reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_2_PulseLength[2] = (byte)value;
                    break;
                case 8:
                    reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_2_PulseLength[3] = (byte)value;
                    break;
                case 9:
                    reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_2_PulseLength[4] = (byte)value;
                    break;
                case 10:
                    reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_2_PulseLength[5] = (byte)value;
                    break;
                case 11:
                    reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_2_LowForceTailLength = (byte)value;
                    break;
                case 12:
                    // Needs a boxed ushort, unlike the byte elements around it.
                    reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_2_DelayBetweenTries = (ushort)value;
                    break;
                case 13:
                    reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_2_PulseDelay[0] = (byte)value;
                    break;
                case 14:
                    reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_2_PulseDelay[1] = (byte)value;
                    break;
                case 15:
                    reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_2_PulseDelay[2] = (byte)value;
                    break;
                case 16:
                    reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_2_PulseDelay[3] = (byte)value;
                    break;
                case 17:
                    reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_2_PulseDelay[4] = (byte)value;
                    break;
            }
        }
        #endregion

        #region ElectronicProductMotorDriver3
        /// <summary>
        /// Motor driver 3 conflict. Its pulse length and delays are ushort, unlike the byte values
        /// in driver 1.
        /// </summary>
        public static void HandleElectronicProductMotor3EditConflict(IElectronicProduct reloadedElectronicProduct, IElectronicProduct electronicProduct, int idElectronicProduct, int idField, object newValue)
        {
            try
            {
                // The motor driver 3 encoder is used for both sides with the same id.
                string virtualize = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientElectronicProductsGetSetValueFieldEncoderDecoder.EncodeValueMotorDriver3FieldToVisualize(idField, newValue);
                string currentValue = Transceivers.Online.GetSetValueFieldEncodersDecoders.ClientElectronicProductsGetSetValueFieldEncoderDecoder.EncodeValueMotorDriver3FieldToVisualize(idField, GetNewMotor3FieldValue(idField, reloadedElectronicProduct));

                EditConflictDialogResult result = ClassFactory.Dialogs.GenerateEditConflictDialog().ShowEditConflict(EntityType.ElectronicProduct, idElectronicProduct.ToString(), idField, currentValue, virtualize);

                switch (result)
                {
                    case EditConflictDialogResult.KeepDBValue:
                        electronicProduct = reloadedElectronicProduct;
                        // The field message and then the product change are sent; nothing is
                        // saved.
                        ClassFactory.Managers.MessageManager().Send(new ElectronicProductFieldKeepDBFieldValueMessage(idField, currentValue, 0));
                        ClassFactory.Managers.MessageManager().Send(new ElectronicProductChangedMessage(electronicProduct));
                        break;
                    case EditConflictDialogResult.KeepInScreenValue:
                        electronicProduct = reloadedElectronicProduct;
                        SetNewMotor3FieldValue(idField, electronicProduct, newValue);
                        // The save receives the product with one motor value replaced and the
                        // encoded stored text as the previous value.
                        ClassFactory.Managers.ActionManager().ElectronicProductActions.SetElectronicProductMotor3Field(electronicProduct, idElectronicProduct, idField, currentValue, newValue);
                        ClassFactory.Managers.MessageManager().Send(new ElectronicProductChangedMessage(electronicProduct));
                        break;
                    case EditConflictDialogResult.Cancel:
                        // Cancel sends the text form of newValue with 0 as the section marker.
                        ClassFactory.Managers.MessageManager().Send(new ElectronicProductFieldCancelUpdateMessage(idField, newValue?.ToString(), 0));
                        break;
                }
            }
            catch (Exception ex)
            {
                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// Same id layout as driver 1, except that id 6 reads AmountOfTries; direction and hard-try
        /// come from the same MotorInfo properties.
        /// </summary>
        internal static object GetNewMotor3FieldValue(int idField, Interfaces.Entities.ElectronicProducts.IElectronicProduct reloadedElectronicProduct)
        {
            switch (idField)
            {
                case 1:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDirection;
                case 2:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorHardTry;
                case 3:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_3_NumberOfPulses;
                case 4:
                    // Returned as stored; the setter below expects a ushort for this id.
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_3_PulseLength;
                case 5:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_3_DelayBetweenPulses;
                case 6:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_3_AmountOfTries;
                case 7:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_3_DelayBetweenTries;
                case 8:
                    return reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_3_LowForceTailLength;
            }
            return null;
        }

        /// <summary>
        /// Unboxing types: short for 1 and 2, byte for 3, 6 and 8, and ushort for 4, 5 and 7.
        /// </summary>
        private static void SetNewMotor3FieldValue(int idField, Interfaces.Entities.ElectronicProducts.IElectronicProduct reloadedElectronicProduct, object value)
        {
            switch (idField)
            {
                case 1:
                    // 0 selects MP and 1 selects MN; other codes leave the direction as loaded.
                    if ((short)value == 0)
                    { reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDirection = OnlineSOs.Enumerations.CLIQ.ElectronicProducts.MotorDirectionTypeSO.MP; }
                    if ((short)value == 1)
                    { reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDirection = OnlineSOs.Enumerations.CLIQ.ElectronicProducts.MotorDirectionTypeSO.MN; }
                    break;
                case 2:
                    reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorHardTry = (short)value;
                    break;
                case 3:
                    reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_3_NumberOfPulses = (byte)value;
                    break;
                case 4:
                    // Needs a boxed ushort; a boxed byte would throw InvalidCastException.
                    reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_3_PulseLength = (ushort)value;
                    break;
                case 5:
                    reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_3_DelayBetweenPulses = (ushort)value;
                    break;
                case 6:
                    reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_3_AmountOfTries = (byte)value;
                    break;
                case 7:
                    reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_3_DelayBetweenTries = (ushort)value;
                    break;
                case 8:
                    reloadedElectronicProduct.ElectronicProductCylFeatures.MotorInfo.MotorDriverOptions_3_LowForceTailLength = (byte)value;
                    break;
            }
        }
        #endregion

        #region Bootloaders

        /// <summary>
        /// The body is empty, so bootloader conflicts produce no dialog and no message.
        /// </summary>
        public static void HandleBootloadersEditConflict(IBootloader reloadedBootloader, IBootloader bootloader, int idInstallation, int idDownloader, int idField, object newValue)
        {
        }

        #endregion

        #endregion


    }
}
