/*
 * Splits a load into square tiles of _chunkSize, aligned on multiples of it. The inner loader
 * therefore receives chunk-aligned coordinates and a fixed chunk size, so overlapping requests map
 * to the same chunk coordinates. Each tile gets its in-chunk sub-range and a target offset shifted
 * to where that tile's cells land.
 */
using OnlineSOs.Entities.Lockchart;

namespace UIModel.Lockchart.Loaders
{
    public class TilingLockchartDataLoader<TOffsets, TFragment> : ILockchartDataLoader<TOffsets, TFragment>
        where TFragment: LockchartMatrixFragmentDto
        where TOffsets : ICoordinatesConvertible<TOffsets>
    {
        private readonly int _chunkSize;
        private readonly ILockchartDataLoader<TOffsets, TFragment> _loader;
        public TilingLockchartDataLoader(ILockchartDataLoader<TOffsets, TFragment> loader, int chunkSize)
        {
            _chunkSize = chunkSize;
            _loader = loader;
        }

        public void Load(ILoadOnlyLockchartMatrixFragment<TFragment> target, TOffsets dataCoordinates, Coordinates dataSize, Coordinates sourceFrom, Coordinates sourceTo, Coordinates targetOffset)
        {
            // Rounding down to the chunk start: with chunk 10, skip 25 gives 20. ToChunkStart
            // finds the chunk holding the last cell: skip 25 with count 10 gives cell 34 and chunk
            // 30.
            int FromChunkStart(int skip) => skip / _chunkSize * _chunkSize;
            int ToChunkStart(int skip, int count) => (skip + count - 1) / _chunkSize * _chunkSize;
            
            var coords = dataCoordinates.ToCoordinates();
            
            var fromX = coords.X;
            // Extents come from the source range; the dataSize argument is not used here.
            var xSize = sourceTo.X - sourceFrom.X + 1;
            var fromY = coords.Y;
            var ySize = sourceTo.Y - sourceFrom.Y + 1;
            
            var toChunkStartX = ToChunkStart(fromX, xSize);
            var toChunkStartY = ToChunkStart(fromY, ySize);

            for (var chunkStartX = FromChunkStart(fromX); chunkStartX <= toChunkStartX; chunkStartX += _chunkSize)
            {
                // Example: fromX 25, xSize 10, chunk 10. Chunk 20 uses cells 5..9 at offset 0, and
                // chunk 30 uses cells 0..4 at offset 5.
                var dataChunkFromX = System.Math.Max(0, fromX - chunkStartX);
                var dataChunkToX = System.Math.Min(_chunkSize - 1, fromX + xSize - chunkStartX - 1);
                
                for (var chunkStartY = FromChunkStart(fromY); chunkStartY <= toChunkStartY; chunkStartY += _chunkSize)
                {
                    var dataChunkFromY = System.Math.Max(0, fromY - chunkStartY);
                    var dataChunkToY = System.Math.Min(_chunkSize - 1, fromY + ySize - chunkStartY - 1);
                    var offsetX = System.Math.Max(0, chunkStartX - fromX);
                    var offsetY = System.Math.Max(0, chunkStartY - fromY);
                    
                    var dataChunkFrom = new Coordinates(dataChunkFromX, dataChunkFromY);
                    var dataChunkTo = new Coordinates(dataChunkToX, dataChunkToY);
                    var chunkOffset = new Coordinates(targetOffset.X + offsetX, targetOffset.Y + offsetY);
                    var chunkStart = new Coordinates(chunkStartX, chunkStartY);

                    // Each tile passes the full chunk as dataSize and only its used cells as the
                    // source range, placed at targetOffset plus the tile's shift.
                    _loader.Load(target, dataCoordinates.WithCoordinates(chunkStart), new Coordinates(_chunkSize, _chunkSize), dataChunkFrom, dataChunkTo, chunkOffset);
                }
            }
        }
    }
}
