/*
 * Reads diagnostic data from a CLIQ element on one port. Each method asks the command factory for
 * a read command bound to that port and wraps the matching IReadResponseParser method in a
 * delegate-based parser. It then hands both to the executor, which runs the command and returns
 * the parsed result. The port is fixed at construction and shared by every read.
 */
using CLIQAPI.Types.Communication;
using CLIQAPI.Utils.QueryAndResponse;
using CLIQAPIBasicCommands.Diagnostics.Entity;
using CLIQAPIBasicCommands.Diagnostics.Parser.ReadParser;

namespace CLIQAPIBasicCommands.Diagnostics;

public class KeysDiagnosticsProvider : IKeysDiagnosticsProvider
{
    private readonly ICliqCommandFactory _commandFactory;
    private readonly IReadResponseParser _readResponseParser;
    private readonly ICliqCommandsExecutor _cliqCommandsExecutor;
    private readonly CLIQAPIPDPort _cliqPort;

    public KeysDiagnosticsProvider(
        ICliqCommandFactory commandFactory,
        IReadResponseParser readResponseParser,
        ICliqCommandsExecutor cliqCommandsExecutor,
        CLIQAPIPDPort cliqPort)
    {
        _commandFactory = commandFactory;
        _readResponseParser = readResponseParser;
        _cliqCommandsExecutor = cliqCommandsExecutor;
        _cliqPort = cliqPort;
    }

    public ReadDaylightSavingTimeEntity GetDaylightSavingTimeEntity()
    {
        var command = _commandFactory.CreateReadDaylightSavingTimeCommand(_cliqPort);
        // The method group becomes the parser's delegate; a new stateless parser is built on each
        // call.
        var parser = new CliqElementGeneralResponseParser<ReadDaylightSavingTimeEntity>(_readResponseParser.ParseReadDaylightSavingTimeResponse);
        return _cliqCommandsExecutor.Execute(command, parser);
    }

    public ReadExpirationTimeEntity GetExpirationTimeEntity()
    {
        var command = _commandFactory.CreateReadExpirationTimeCommand(_cliqPort);
        var parser = new CliqElementGeneralResponseParser<ReadExpirationTimeEntity>(_readResponseParser.ParseReadExpirationTimeResponse);
        return _cliqCommandsExecutor.Execute(command, parser);
    }

    public ReadTaskEntities GetTaskEntities()
    {
        var command = _commandFactory.CreateReadTaskCommand(_cliqPort);
        // Passing an indexed parser selects the executor overload for indexed results, and that
        // result goes whole into ReadTaskEntities.
        var entities = _cliqCommandsExecutor.Execute(command,
            new CliqElementIndexedResponseParser<ReadTaskEntity>(_readResponseParser.ParseReadTaskResponse));
        return new ReadTaskEntities(entities);
    }
}
