/*
 * Copies a tag-prefixed byte stream while leaving out each group that starts with an excluded
 * field. Each record is a tag byte followed by a payload whose size the tag fixes: tags 1 and 2
 * carry 4 bytes, and tags 3 to 5 carry 1. A tag 1 record names a field, and its keep-or-skip
 * decision applies to that record and to every record after it up to the next tag 1.
 */
using System;
using System.Collections.Generic;
using Types.Services.Customization.Fields;

namespace DBSchemaUpdater.Utils.Misc
{
    public static class GeneralUtils
    {
        public static byte[] FilterData(byte[] data, List<DataModelField> fieldsToBeExcluded)
        {
            try
            {
                var DataLength = data.Length;
                var ReadPosition = 0;
                var WritePosition = 0;
                var RetData = new byte[0];

                // Starts true, so records before the first tag 1 are always kept.
                bool InterpretData = true;
                while (ReadPosition < DataLength)
                {
                    byte tag = data[ReadPosition];

                    if (tag == 1)
                    {
                        // The field number is read as an Int32 from the 4 bytes after the tag, in
                        // the machine's byte order. Example: with [1,5,0,0,0, 3,9, 1,7,0,0,0,
                        // 2,1,2,3,4] on a little-endian machine and field 7 excluded, the group of
                        // field 5 is kept and the result is [1,5,0,0,0,3,9].
                        if (fieldsToBeExcluded.Contains((DataModelField)BitConverter.ToInt32(data, ReadPosition + 1)))
                        {
                            InterpretData = false;
                        }
                        else
                        {
                            InterpretData = true;
                        }
                    }

                    // The tag byte is copied ahead of its payload. WritePosition always equals
                    // RetData.Length, because each copy first grows the array by exactly the bytes
                    // it writes.
                    if (InterpretData)
                    {
                        Array.Resize(ref RetData, RetData.Length + 1);
                        Array.Copy(data, ReadPosition, RetData, WritePosition, 1);
                        WritePosition++;
                    }

                    ReadPosition++;

                    // Skipped records still advance ReadPosition by their full size, which keeps
                    // the reader aligned on the next tag.
                    switch (tag)
                    {
                        case 1:
                            if (InterpretData)
                            {
                                Array.Resize(ref RetData, RetData.Length + 4);
                                Array.Copy(data, ReadPosition, RetData, WritePosition, 4);
                                WritePosition += 4;
                            }
                            ReadPosition += 4;
                            break;
                        case 2:
                            if (InterpretData)
                            {
                                Array.Resize(ref RetData, RetData.Length + 4);
                                Array.Copy(data, ReadPosition, RetData, WritePosition, 4);
                                WritePosition += 4;
                            }
                            ReadPosition += 4;
                            break;
                        case 3:
                            if (InterpretData)
                            {
                                Array.Resize(ref RetData, RetData.Length + 1);
                                Array.Copy(data, ReadPosition, RetData, WritePosition, 1);
                                WritePosition++;
                            }
                            ReadPosition++;
                            break;
                        case 4:
                            if (InterpretData)
                            {
                                Array.Resize(ref RetData, RetData.Length + 1);
                                Array.Copy(data, ReadPosition, RetData, WritePosition, 1);
                                WritePosition++;
                            }
                            ReadPosition++;
                            break;
                        case 5:
                            if (InterpretData)
                            {
                                Array.Resize(ref RetData, RetData.Length + 1);
                                Array.Copy(data, ReadPosition, RetData, WritePosition, 1);
                                WritePosition++;
                            }
                            ReadPosition++;
                            break;
                        default:
                            // An unknown tag cannot be sized, so the scan stops here.
                            throw new Exception();
                    }
                }

                return RetData;
            }
            catch
            {
                // Any failure returns the input unfiltered rather than a partial result: an
                // unknown tag, a payload cut short at the end of the array, null data, or a null
                // exclusion list once a tag 1 is met. Empty input returns a new empty array.
                return data;
            }
        }
    }
}
