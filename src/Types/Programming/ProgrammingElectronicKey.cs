using System;
using System.Runtime.Serialization;

namespace Types.Programming
{
    /// <summary>
    /// An electronic key marked for programming. Keys are told apart, and sorted, by their id
    /// alone, so a set holds each key once.
    /// </summary>
    [DataContract]
    public struct ProgrammingElectronicKey : IComparable<ProgrammingElectronicKey>, IEquatable<ProgrammingElectronicKey>
    {
        public ProgrammingElectronicKey(int id, bool isCliqConnect, int groupId)
        {
            Id = id;
            IsCliqConnect = isCliqConnect;
            GroupId = groupId;
        }

        [DataMember]
        public int Id { get; private set; }

        [DataMember]
        public bool IsCliqConnect { get; private set; }

        [DataMember]
        public int GroupId { get; private set; }

        public int CompareTo(ProgrammingElectronicKey other) => Id.CompareTo(other.Id);

        public bool Equals(ProgrammingElectronicKey other) => Id == other.Id;

        public override bool Equals(object obj) => obj is ProgrammingElectronicKey other && Equals(other);

        public override int GetHashCode() => Id;
    }
}
