/*
 * Picks a translator by command byte. Commands listed in _blockCommands get the block translator
 * and all others the per-reply one, and every translator shares this factory's single
 * response-command factory.
 */
using System.Collections.Generic;

namespace CLIQAPIBasicCommands.Diagnostics;

public class ProtectedCommandsTranslatorFactory : IProtectedCommandsTranslatorFactory
{
    private readonly List<byte> _blockCommands = new List<byte> {0x43};

    private readonly CliqApiResponseCommandFactory _cliqApiResponseCommandFactory = new();

    public IProtectedCommandsTranslator Create<T>(byte command)
    {
        if (_blockCommands.Contains(command))
            return new BlockProtectedCommandsTranslator(_cliqApiResponseCommandFactory);

        return new ProtectedCommandsTranslator(_cliqApiResponseCommandFactory);
    }
}
