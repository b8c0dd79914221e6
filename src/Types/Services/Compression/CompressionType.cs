/*
 * Zip is the only member, so it is also the default value 0.
 */
namespace Types.Services.Compression
{
    public enum CompressionType
    { 
        Zip
    }
}
