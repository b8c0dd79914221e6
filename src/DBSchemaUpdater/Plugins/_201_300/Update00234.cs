/*
 * Creates the stored procedure DeleteElectronicProductBinaryData in the
 * electronicProductsBinaryData schema as update step 234. The procedure removes rows of
 * ElectronicProductsBinaryData whose ID and ElectronicProductBinaryType both match its parameters.
 * One ID can therefore keep its rows of other types.
 */
using Interfaces.Entities.AdminTool;
using System;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._201_300
{
  public class Update00234 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
  {
    #region Members
    private Guid _Guid;
    private DateTime _ReleaseDateTime;
    #endregion
    #region Properties

    public override Guid ID
    {
      get {
        if (_Guid == default(Guid))
        {
          _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
        }
        return _Guid;
      }
    }

    public override String Description
    {
      get { return "Creation of the Stored Procedure [electronicProductsBinaryData].[DeleteElectronicProductBinaryData] "; }
    }

    public override Int32 SchemaVersion
    {
      get { return 234; }
    }

    public override DateTime ReleaseDateTime
    {
      get {
        if (_ReleaseDateTime == default(DateTime))
        {
          _ReleaseDateTime = new DateTime(2014, 8, 12);
        }
        return _ReleaseDateTime;
      }
    }

    #endregion

    public IDatabaseUpdatePlugin Clone()
    {
      return (IDatabaseUpdatePlugin)this.MemberwiseClone();
    }

    #region Methods
    Boolean IDatabaseUpdatePlugin.Applied
    {
      get {
        return base.Applied;
      }
      set {
        base.Applied = value;
      }
    }
    DateTime IDatabaseUpdatePlugin.AppliedDateTime
    {
      get {
        return base.AppliedDateTime;
      }
      set {
        base.AppliedDateTime = value;
      }
    }

    /// <summary>
    /// Returns false without running anything when the connection is not ready; otherwise it
    /// returns the boolean the command task yields. Exceptions also produce false, so a false
    /// result does not say which step failed.
    /// </summary>
    public override Boolean ApplyUpdate(Object connection)
    {
      try
      {
        //Is Connection ok to run command
        if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
        {
          return false;
        }

        // A delete that matches no rows is not an error inside the procedure; it simply affects
        // zero rows. SET NOCOUNT ON suppresses the row-count messages for the delete.
        String query = String.Format(@"CREATE PROCEDURE [electronicProductsBinaryData].[DeleteElectronicProductBinaryData]
    @ID int,
    @ElectronicProductBinaryType tinyint
AS
BEGIN
   SET NOCOUNT ON;
   DELETE FROM ElectronicProductsBinaryData WHERE (ID = @ID) AND (ElectronicProductBinaryType = @ElectronicProductBinaryType);
END;");
        Task<bool> i = DatabaseUtils.ExecuteNonQuery(connection, query);
        i.Wait();
        return i.Result;
      }
      catch
      {
        return false;
      }
    }
    #endregion
  }
}
