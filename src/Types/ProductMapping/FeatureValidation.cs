/*
 * Combinable error flags for feature strings, and an interface whose Extract returns an Either of
 * those flags or a string dictionary, and whose Validate returns nullable flags.
 */
using System;
using System.Collections.Generic;

namespace Types.ProductMapping
{
    [Flags]
    public enum FeatureValidationError
    {
        /// <summary>
        /// The flags combine, so 3 means both errors; no member is 0.
        /// </summary>
        InvalidFormat = 0x01,
        DuplicatedKey = 0x02
    }

    public interface IFeatureExtraction
    {
        Either<FeatureValidationError, Dictionary<string, string>> Extract(string features);
        FeatureValidationError? Validate(string features);
    }
}
