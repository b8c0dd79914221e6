/*
 * Accepts a card id when it is non-blank and at most 100 characters long; its characters
 * themselves are not checked.
 */
using System;

namespace Validators.SystemIdCards
{
  public class SystemIdCardValidator : ISystemIdCardValidator
  {
    const int CardIdMaxLength = 100;

    public bool IsValid(String cardId)
    {
      return !String.IsNullOrWhiteSpace(cardId) && cardId.Length <= CardIdMaxLength;
    }
  }
}
