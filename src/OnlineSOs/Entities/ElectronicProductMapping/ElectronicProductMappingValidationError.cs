/*
 * Mapping validation failures as bit flags, each a distinct power of two, so several combine in
 * one value.
 */
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.Entities.ElectronicProductMapping
{
	[DataContract]
	[Flags]
	public enum ElectronicProductMappingValidationError
	{
		/// <summary>
		/// Example: NameIsNotUnique | NameIsEmpty is 3.
		/// </summary>
		[EnumMember] NameIsNotUnique = 1,
		[EnumMember] NameIsEmpty = 2,
		[EnumMember] ElectronicProductNotFound = 4,
		[EnumMember] NameIsTooLong = 8,
		[EnumMember] ProductIdIsTooLong = 16,
		[EnumMember] MappingDoesNotExists = 32,
		[EnumMember] FeaturesFormatError = 64,
		[EnumMember] FeaturesKeysDuplicated = 128
	}
}
