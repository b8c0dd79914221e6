/*
 * Accepts a string only when it is non-blank, at most 15 characters long and made entirely of
 * ASCII characters.
 */
using System;

namespace Validators
{
  public class CymenexValidator : ICymenexValidator
  {
    const int MaxLength = 15;

    public bool IsValid(String cymenex)
    {
      return !String.IsNullOrWhiteSpace(cymenex) && cymenex.Length <= MaxLength && ContainsOnlyAscii(cymenex);
    }
    
    bool ContainsOnlyAscii(string cymenex)
    {
      // ASCII encoding turns each non-ASCII character into '?', so any such character makes the
      // round-tripped string differ.
      return cymenex == System.Text.Encoding.ASCII.GetString(System.Text.Encoding.ASCII.GetBytes(cymenex));
    }
  }
}
