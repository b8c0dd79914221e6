/*
 * Holds an immutable integer X/Y pair with value equality, and serves as its own coordinates
 * conversion by returning itself.
 */
namespace OnlineSOs.Entities.Lockchart
{
    public class Coordinates : ICoordinatesConvertible<Coordinates>
    {
        public Coordinates(int x, int y)
        {
            X = x;
            Y = y;
        }

        public int X { get; }

        public int Y { get; }

        public bool Equals(Coordinates other)
        {
            return other != null && X == other.X && Y == other.Y;
        }

        /// <summary>
        /// Swaps the axes into a new instance, so (3, 5) becomes (5, 3) and the original is left
        /// unchanged.
        /// </summary>
        public Coordinates Flip()
        {
            return new Coordinates(Y, X);
        }

        public Coordinates ToCoordinates()
        {
            return this;
        }

        /// <summary>
        /// Ignores this instance and returns the argument, because the object holds nothing beyond
        /// its coordinates.
        /// </summary>
        public Coordinates WithCoordinates(Coordinates coordinates)
        {
            return coordinates;
        }

        public override bool Equals(object obj)
        {
            var compare = obj as Coordinates;

            // A null argument or an object of another type fails the cast and yields false.
            return compare != null && Equals(compare);
        }

        public override int GetHashCode()
        {
            // Multiplication binds before XOR, so (1, 2) hashes to 397 ^ 2 = 399.
            return X * 397 ^ Y;
        }

        public override string ToString()
        {
            return $"({X}, {Y})";
        }
    }
}
