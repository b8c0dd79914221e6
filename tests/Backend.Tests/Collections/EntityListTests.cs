using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Collections;
using CustomExceptions.Entities.Collections;
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.General;
using Interfaces.Collections;
using Interfaces.Entities.Base;
using Moq;
using Xunit;

namespace Backend.Tests.Collections
{
    internal class Record : IEntitySimpleIdentifiable
    {
        public int ID { get; set; }
    }

    /// <summary>
    /// A plain list in place of the dispatcher-bound collection the desktop class factory makes.
    /// </summary>
    internal class PlainCollection<T> : ObservableCollection<T>, IDispatchingObservableCollection<T>
    {
        public void AddRange(IEnumerable<T> items) { foreach (T item in items) Add(item); }
        public T Get(T item) => this.FirstOrDefault(i => Equals(i, item));
        public List<T> OrderBy<Key>(Func<T, Key> keySelector) => Enumerable.OrderBy(this, keySelector).ToList();
        public T Current => default(T);
        public bool MoveNext() => false;
        public void Reset() { }
        public void PauseNotifications() { }
        public void ResumeNotifications() { }
    }

    public class EntityListTests
    {
        private static EntityList<Record> NewList()
        {
            var collections = new Mock<IClassFactoryGeneralCollections>();
            collections.Setup(c => c.GenerateDispatchingObservableCollection<Record>()).Returns(new PlainCollection<Record>());
            var factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
            factory.Setup(f => f.General.Collections).Returns(collections.Object);
            return new EntityList<Record>(factory.Object);
        }

        [Fact]
        public void RecordsAreFoundByIdAndByOneBasedPosition()
        {
            EntityList<Record> list = NewList();
            var first = new Record { ID = 7 };
            var second = new Record { ID = 9 };
            list.Add(first);
            list.Add(second);

            Assert.Same(second, list.GetByID(9));
            Assert.Same(first, list.Get(1));
            Assert.Throws<CollectionsEntityIndexNotValidException>(() => list.Get(3));
            Assert.Throws<CollectionsEntityIDNotFoundException>(() => list.GetByID(8));
            Assert.Null(list.TryToGetByID(8));
        }

        [Fact]
        public void ARepeatedIdIsRejectedAndNotListed()
        {
            EntityList<Record> list = NewList();
            list.Add(new Record { ID = 7 });

            Assert.Throws<CollectionsEntityIDAlreadyDefinedException>(() => list.Add(new Record { ID = 7 }));
            Assert.Equal(1, list.Count());

            list.Remove(list.GetByID(7));
            Assert.False(list.ExistsID(7));
            Assert.Equal(0, list.DataSource.Count);
        }
    }
}
