using System.Collections.Generic;
using OnlineSOs.Entities.Lockchart;
using UIModel.Lockchart.Loaders;
using Xunit;

namespace Backend.Tests.UIModel
{
    public class TilingLockchartDataLoaderTests
    {
        private class Recorder : ILockchartDataLoader<Coordinates, LockchartMatrixFragmentDto>
        {
            public readonly List<(Coordinates Tile, Coordinates From, Coordinates To, Coordinates Offset)> Loads =
                new List<(Coordinates, Coordinates, Coordinates, Coordinates)>();

            public void Load(ILoadOnlyLockchartMatrixFragment<LockchartMatrixFragmentDto> target, Coordinates dataCoordinates, Coordinates dataSize,
                Coordinates sourceFrom, Coordinates sourceTo, Coordinates targetOffset) =>
                Loads.Add((dataCoordinates, sourceFrom, sourceTo, targetOffset));
        }

        [Fact]
        public void SplitsAWindowIntoAlignedTilesAndPlacesEachPart()
        {
            var recorder = new Recorder();
            var loader = new TilingLockchartDataLoader<Coordinates, LockchartMatrixFragmentDto>(recorder, 50);

            // Columns 120..159 and rows 0..9: the ends of tile 100 and the start of tile 150.
            loader.Load(null, new Coordinates(120, 0), new Coordinates(40, 10), new Coordinates(0, 0), new Coordinates(39, 9), new Coordinates(0, 0));

            Assert.Equal(2, recorder.Loads.Count);
            Assert.Equal((new Coordinates(100, 0), new Coordinates(20, 0), new Coordinates(49, 9), new Coordinates(0, 0)), recorder.Loads[0]);
            Assert.Equal((new Coordinates(150, 0), new Coordinates(0, 0), new Coordinates(9, 9), new Coordinates(30, 0)), recorder.Loads[1]);
        }
    }
}
