namespace DBSchemaUpdater
{
    // Database tables that update steps name with nameof, so that the table name handed to
    // DatabaseUtils.GetDBTableName is checked at build time.
    internal static class Configuration { }

    internal static class Installations { }

    internal static class MechanicalKeys { }

    internal static class MechanicalPositions { }

    internal static class PickedFields { }

    internal static class Systems { }
}
