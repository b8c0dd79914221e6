/*
 * Turns an edit conflict item into a short label naming the kind of entity and the field in
 * conflict, for use in labels and field descriptions. The entity type chooses an entity caption,
 * then an inner switch on the numeric field id, compared with that entity's field enum cast to
 * int, chooses the field caption. The label is the entity caption, the field caption in
 * parentheses and a trailing space. Values that are not edit conflict items, and entity types or
 * field ids without a case, yield null; converting back throws.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Interfaces.UI.EditConflict;

namespace ValueConverters.Fields
{
    /// <summary>
    /// Transfers an field value to a string which could be used for label and field descriptions.
    /// </summary>
    public class FieldToStringValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The is test rejects null as well as every other type, returning null so the bound
            // text shows nothing.
            if (!(value is IEditConflictItem))
            {
                return null;
            }

            var editConflictItem = (IEditConflictItem)value;

            if (editConflictItem == null)
            {
                return null;
            }

            // Holds the caption of the entity kind; each branch sets it before its inner switch
            // and prefixes it to the field caption.
            var entityNameId = String.Empty;
            // This type picks the outer case; User, AAKey, System, Installation, Reseller and
            // Downloader are the types with cases.
            var entityTypeId = editConflictItem.EntityType;

            switch (entityTypeId)
            {
                #region User
                // User fields: the name parts use the person-name strings, the remaining fields
                // the user card strings.
                case Types.Entities.General.EntityType.User:
                    {
                        entityNameId = Strings.StringHelper.StringGroups.StringGroup_UserList.User;

                        // IDField is an int, so each case casts a UserField member to int; the id
                        // stored in the conflict item must use the same numbering as that enum for
                        // a caption to be found.
                        switch (editConflictItem.IDField)
                        {
                            case (int)Types.Entities.Users.UserField.Title:
                                // Example: a conflict on the title gives the user caption, "(",
                                // the title caption and ") ", with no space before the opening
                                // parenthesis and one space at the end.
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_PersonName.Title + ") ";
                            case (int)Types.Entities.Users.UserField.Firstname:
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_PersonName.Firstname + ") ";
                            case (int)Types.Entities.Users.UserField.Surname:
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_PersonName.Surname + ") ";
                            case (int)Types.Entities.Users.UserField.MiddleName:
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_PersonName.MiddleName + ") ";
                            case (int)Types.Entities.Users.UserField.Suffix:
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_PersonName.Suffix + ") ";
                            case (int)Types.Entities.Users.UserField.Notes:
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_UserCard.Notes + ") ";
                            case (int)Types.Entities.Users.UserField.Language:
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_UserCard.Language + ") ";
                            case (int)Types.Entities.Users.UserField.UserIsActive:
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_UserCard.UserActive + ") ";
                            case (int)Types.Entities.Users.UserField.ImageUpdated:
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_UserCard.Image + ") ";
                            // A user field without a case returns null here and never reaches
                            // another entity's branch.
                            default:
                                return null;
                        }
                    }
                #endregion

                #region AAKey
                // AA key conflicts are labelled with the AA key card's plural caption and cover
                // name, active state and notes.
                case Types.Entities.General.EntityType.AAKey:
                    {
                        entityNameId = Strings.StringHelper.StringGroups.StringGroup_AAKeyCard.AAKeys;

                        switch (editConflictItem.IDField)
                        {
                            case (int)Types.Entities.General.AAKeyField.Name:
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_AAKeyCard.Name + ") ";
                            case (int)Types.Entities.General.AAKeyField.IsActive:
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_AAKeyCard.Active + ") ";
                            case (int)Types.Entities.General.AAKeyField.Notes:
                                // Notes is labelled with the caption of the notes tab.
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_AAKeyCard.NotesTab + ") ";
                            default:
                                return null;
                        }
                    }
                #endregion

                #region System
                // System conflicts use the system list caption; the address fields take the shared
                // address strings and everything else the system card strings.
                case Types.Entities.General.EntityType.System:
                    {
                        entityNameId = Strings.StringHelper.StringGroups.StringGroup_SystemList.SystemListCaption;

                        switch (editConflictItem.IDField)
                        {
                            case (int)Types.Entities.Systems.SystemField.Project:
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_SystemCard.Project + ") ";
                            // Address1 through Zipcode reuse the same address captions used
                            // elsewhere for addresses, so they read the same in every label.
                            case (int)Types.Entities.Systems.SystemField.Address1:
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_Address.Address1 + ") ";
                            case (int)Types.Entities.Systems.SystemField.Address2:
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_Address.Address2 + ") ";
                            case (int)Types.Entities.Systems.SystemField.City:
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_Address.City + ") ";
                            case (int)Types.Entities.Systems.SystemField.Country:
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_Address.Country + ") ";
                            case (int)Types.Entities.Systems.SystemField.State:
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_Address.State + ") ";
                            case (int)Types.Entities.Systems.SystemField.Zipcode:
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_Address.ZipCode + ") ";
                            // BrandingName is labelled with the branding code caption.
                            case (int)Types.Entities.Systems.SystemField.BrandingName:
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_SystemCard.BrandingCode + ") ";
                            case (int)Types.Entities.Systems.SystemField.MaxNumberOfCLIQGoCylinders:
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_SystemCard.MaxNumberOfCLIQGoCylinders + ") ";
                            case (int)Types.Entities.Systems.SystemField.Notes:
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_SystemCard.Notes + ") ";
                            // CreationInfo, time zone and image each have their own system card
                            // caption.
                            case (int)Types.Entities.Systems.SystemField.CreationInfo:
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_SystemCard.CreationInfo + ") ";
                            case (int)Types.Entities.Systems.SystemField.SystemTimeZone:
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_SystemCard.SystemTimeZone + ") ";
                            case (int)Types.Entities.Systems.SystemField.Image:
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_SystemCard.Image + ") ";
                            default:
                                return null;
                        }

                    }
                #endregion

                #region Installation
                // Installation conflicts cover name, notes and active state, all labelled from the
                // installation card strings.
                case Types.Entities.General.EntityType.Installation:
                    {
                        entityNameId = Strings.StringHelper.StringGroups.StringGroup_InstallationCard.Installation;

                        switch (editConflictItem.IDField)
                        {
                            case (int)Types.Entities.Installations.InstallationField.Name:
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_InstallationCard.Name + ") ";
                            case (int)Types.Entities.Installations.InstallationField.Notes:
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_InstallationCard.Notes + ") ";
                            case (int)Types.Entities.Installations.InstallationField.IsActive:
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_InstallationCard.Active + ") ";
                            default:
                                return null;
                        }
                    }

                #endregion

                #region Reseller
                // Reseller conflicts take every caption from the installation card strings, the
                // entity caption included.
                case Types.Entities.General.EntityType.Reseller:
                    {
                        entityNameId = Strings.StringHelper.StringGroups.StringGroup_InstallationCard.Reseller;

                        switch (editConflictItem.IDField)
                        {
                            // Mobile, mail and mobile prefix are the reseller fields with
                            // captions; any other reseller field gives null.
                            case (int)Types.Entities.Resellers.ResellerField.ResellerMobile:
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_InstallationCard.ResellerMobile + ") ";
                            case (int)Types.Entities.Resellers.ResellerField.ResellerMail:
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_InstallationCard.ResellerEmail + ") ";
                            case (int)Types.Entities.Resellers.ResellerField.ResellerMobilePrefix:
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_InstallationCard.ResellerMobilePrefix + ") ";
                            default:
                                return null;
                        }
                    }
                #endregion

                #region Downloader
                // Downloader conflicts use the user list caption as their entity caption, so a
                // downloader label starts like a user label and differs only in the field caption.
                case Types.Entities.General.EntityType.Downloader:
                    {
                        entityNameId = Strings.StringHelper.StringGroups.StringGroup_UserList.User;

                        switch (editConflictItem.IDField)
                        {
                            case (int)Types.Entities.Downloaders.DownloaderField.Name:
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_DownloaderCard.Name + ") ";
                            case (int)Types.Entities.Downloaders.DownloaderField.Notes:
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_DownloaderCard.NotesTabTitle + ") ";
                            case (int)Types.Entities.Downloaders.DownloaderField.IsActive:
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_DownloaderCard.Active + ") ";
                            // Major, minor and stamp are separate fields, each with its own
                            // caption, so a conflict names which part of the version changed.
                            case (int)Types.Entities.Downloaders.DownloaderField.VersionMajor:
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_DownloaderCard.VersionMajor + ") ";
                            case (int)Types.Entities.Downloaders.DownloaderField.VersionMinor:
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_DownloaderCard.VersionMinor + ") ";
                            case (int)Types.Entities.Downloaders.DownloaderField.VersionStamp:
                                return entityNameId + "(" + Strings.StringHelper.StringGroups.StringGroup_DownloaderCard.VersionStamp + ") ";
                            default:
                                return null;
                        }
                    }
                    #endregion
            }

            // Reached only for entity types without a case, because every handled branch returns
            // from its inner switch.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new CustomExceptions.ValueConverters.ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
