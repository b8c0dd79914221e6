/*
 * Translates between the combined cylinder configuration enum and a pair of per-side types, in
 * both directions. In each DefXByY name the first digit gives the A side and the second the B
 * side, with 4 for Schlage, 2 for Russian, 3 for Scandinavian and 1 for Euro. The pair-to-enum
 * method holds the reverse table; the method taking two separate side types wraps them into a
 * CylinderSides and hands that to it. For the sixteen defined pairs the two directions invert each
 * other, and anything else ends as Unknown both ways.
 */
using Types.Entities.Systems;
using Utilities;

namespace Conversions.Cylinder
{
	/// <summary>
	/// Class holding methods to convert from one cylinderconfiguration (CylinderSidesType) to another.
	/// </summary>
	public static class CylinderConversions
	{
		/// <summary>
		/// Converts a CylinderSidesType to a CylinderSides object.
		/// </summary>
		/// <param name="type">The type to convert.</param>
		/// <returns>The CylinderSides.</returns>
		public static CylinderSides CylinderSidesTypeToCylinderSides(CylinderSidesType type)
		{
			// Each case builds a new CylinderSides, so callers get their own object rather than a
			// shared instance.
			switch (type)
			{
				// The A side comes from the first digit and the B side from the second; for
				// example, Def4By1 gives (Schlage, Euro), and Def1By4 gives (Euro, Schlage).
				case CylinderSidesType.Def4By4: return new CylinderSides(CylinderSideType.Schlage, CylinderSideType.Schlage);
				case CylinderSidesType.Def4By2: return new CylinderSides(CylinderSideType.Schlage, CylinderSideType.Russian);
				case CylinderSidesType.Def4By3: return new CylinderSides(CylinderSideType.Schlage, CylinderSideType.Scandinavian);
				case CylinderSidesType.Def4By1: return new CylinderSides(CylinderSideType.Schlage, CylinderSideType.Euro);
				case CylinderSidesType.Def2By4: return new CylinderSides(CylinderSideType.Russian, CylinderSideType.Schlage);
				case CylinderSidesType.Def2By2: return new CylinderSides(CylinderSideType.Russian, CylinderSideType.Russian);
				case CylinderSidesType.Def2By3: return new CylinderSides(CylinderSideType.Russian, CylinderSideType.Scandinavian);
				case CylinderSidesType.Def2By1: return new CylinderSides(CylinderSideType.Russian, CylinderSideType.Euro);
				case CylinderSidesType.Def3By4: return new CylinderSides(CylinderSideType.Scandinavian, CylinderSideType.Schlage);
				case CylinderSidesType.Def3By2: return new CylinderSides(CylinderSideType.Scandinavian, CylinderSideType.Russian);
				case CylinderSidesType.Def3By3: return new CylinderSides(CylinderSideType.Scandinavian, CylinderSideType.Scandinavian);
				case CylinderSidesType.Def3By1: return new CylinderSides(CylinderSideType.Scandinavian, CylinderSideType.Euro);
				case CylinderSidesType.Def1By4: return new CylinderSides(CylinderSideType.Euro, CylinderSideType.Schlage);
				case CylinderSidesType.Def1By2: return new CylinderSides(CylinderSideType.Euro, CylinderSideType.Russian);
				case CylinderSidesType.Def1By3: return new CylinderSides(CylinderSideType.Euro, CylinderSideType.Scandinavian);
				case CylinderSidesType.Def1By1: return new CylinderSides(CylinderSideType.Euro, CylinderSideType.Euro);
				// Unknown, and any value not listed above, gives Unknown on both sides, and the
				// reverse method turns that pair back into Unknown. A new enum member added
				// without a case here lands in this branch.
				default: return new CylinderSides(CylinderSideType.Unknown, CylinderSideType.Unknown);
			}
		}

		/// <summary>
		/// Method that converts a set of CylinderSideTypes to its corresponding CylinderSidesType.
		/// </summary>
		/// <param name="aSide">The ASide type.</param>
		/// <param name="bSide">The BSide type.</param>
		/// <returns>The corresponding CylinderSidesType.</returns>
		public static CylinderSidesType CylinderSideTypeToCylinderSidesType(CylinderSideType aSide, CylinderSideType bSide)
		{
			// The temporary CylinderSides only lets this overload reuse the pair table below, so
			// both entry points give the same result for the same sides.
			return CylinderSidesToCylinderSidesType(new CylinderSides(aSide, bSide)); ;
		}

		/// <summary>
		/// Method that converts a set CylinderSides to its corresponding CylinderSidesType.
		/// </summary>
		/// <param name="cylinderSides">The CylinderSides.</param>
		/// <returns>The corresponding CylinderSidesType.</returns>
		public static CylinderSidesType CylinderSidesToCylinderSidesType(CylinderSides cylinderSides)
		{
			// Each check needs both sides to match exactly. The order of the checks does not
			// change the result, since no two checks accept the same pair. This table must mirror
			// the switch above, or a round trip such as Def3By2 to (Scandinavian, Russian) and
			// back would break.
			if (cylinderSides.ASide == CylinderSideType.Schlage && cylinderSides.BSide == CylinderSideType.Schlage)
				return CylinderSidesType.Def4By4;
			if (cylinderSides.ASide == CylinderSideType.Schlage && cylinderSides.BSide == CylinderSideType.Russian)
				return CylinderSidesType.Def4By2;
			if (cylinderSides.ASide == CylinderSideType.Schlage && cylinderSides.BSide == CylinderSideType.Scandinavian)
				return CylinderSidesType.Def4By3;
			if (cylinderSides.ASide == CylinderSideType.Schlage && cylinderSides.BSide == CylinderSideType.Euro)
				return CylinderSidesType.Def4By1;
			if (cylinderSides.ASide == CylinderSideType.Russian && cylinderSides.BSide == CylinderSideType.Schlage)
				return CylinderSidesType.Def2By4;
			if (cylinderSides.ASide == CylinderSideType.Russian && cylinderSides.BSide == CylinderSideType.Russian)
				return CylinderSidesType.Def2By2;
			if (cylinderSides.ASide == CylinderSideType.Russian && cylinderSides.BSide == CylinderSideType.Scandinavian)
				return CylinderSidesType.Def2By3;
			if (cylinderSides.ASide == CylinderSideType.Russian && cylinderSides.BSide == CylinderSideType.Euro)
				return CylinderSidesType.Def2By1;
			if (cylinderSides.ASide == CylinderSideType.Scandinavian && cylinderSides.BSide == CylinderSideType.Schlage)
				return CylinderSidesType.Def3By4;
			if (cylinderSides.ASide == CylinderSideType.Scandinavian && cylinderSides.BSide == CylinderSideType.Russian)
				return CylinderSidesType.Def3By2;
			if (cylinderSides.ASide == CylinderSideType.Scandinavian && cylinderSides.BSide == CylinderSideType.Scandinavian)
				return CylinderSidesType.Def3By3;
			if (cylinderSides.ASide == CylinderSideType.Scandinavian && cylinderSides.BSide == CylinderSideType.Euro)
				return CylinderSidesType.Def3By1;
			if (cylinderSides.ASide == CylinderSideType.Euro && cylinderSides.BSide == CylinderSideType.Schlage)
				return CylinderSidesType.Def1By4;
			if (cylinderSides.ASide == CylinderSideType.Euro && cylinderSides.BSide == CylinderSideType.Russian)
				return CylinderSidesType.Def1By2;
			if (cylinderSides.ASide == CylinderSideType.Euro && cylinderSides.BSide == CylinderSideType.Scandinavian)
				return CylinderSidesType.Def1By3;
			if (cylinderSides.ASide == CylinderSideType.Euro && cylinderSides.BSide == CylinderSideType.Euro)
				return CylinderSidesType.Def1By1;

			// Reached when either side is Unknown or any other value outside the four listed side
			// types, even if the other side is valid; for example, (Schlage, Unknown) gives
			// Unknown.
			return CylinderSidesType.Unknown;
		}
	}
}
