/*
 * Plain [Serializable] holder of a key's ID, key-type byte and access bytes. The three-argument
 * constructor stores the given array reference without copying it.
 */
using System;

namespace OnlineSOs.Misc.Serialization
{
  [Serializable]
  public class KeyAccessesSerializable
  {
    public KeyAccessesSerializable()
    {
    }

    public KeyAccessesSerializable(Int32 idKey, byte keyType, byte[] access)
    {
      IDKey = idKey;
      KeyType = keyType;
      Access = access;
    }

    public Int32 IDKey { get; set; }
    public byte KeyType { get; set; }
    public byte[] Access { get; set; }
  }
}
