/*
 * Contract for checking a card id string, returning true when it is acceptable.
 */
using System;

namespace Validators.SystemIdCards
{
  public interface ISystemIdCardValidator
  {
    bool IsValid(String cardId);
  }
}
