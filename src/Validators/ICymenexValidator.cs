/*
 * Contract for a string check that returns true when the value is acceptable.
 */
using System;

namespace Validators
{
  public interface ICymenexValidator
  {
    bool IsValid(String cymenex);
  }
}
