/*
 * Creates the stored procedure CreateElectronicProductBinaryData in the
 * electronicProductsBinaryData schema as update step 233. The procedure takes an ID, binary data
 * and a type byte, and inserts them as one row of ElectronicProductsBinaryData. It therefore
 * relies on the schema from Update00230 and the column from Update00231.
 */
using Interfaces.Entities.AdminTool;
using System;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._201_300
{
  public class Update00233 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
      get { return "Creation of the Stored Procedure [electronicProductsBinaryData].[CreateElectronicProductBinaryData] "; }
    }

    public override Int32 SchemaVersion
    {
      get { return 233; }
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

    public override Boolean ApplyUpdate(Object connection)
    {
      try
      {
        //Is Connection ok to run command
        if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
        {
          return false;
        }

        // String.Format is called with no arguments, so the text passes through unchanged only
        // while it contains no braces. A brace would raise FormatException, which the catch turns
        // into false. CREATE PROCEDURE must start its batch, so the query holds nothing else.
        String query = String.Format(@"CREATE PROCEDURE [electronicProductsBinaryData].[CreateElectronicProductBinaryData]
    @ID int,
    @Data varbinary(max),
    @ElectronicProductBinaryType tinyint
AS     
BEGIN
    SET NOCOUNT ON;
    INSERT INTO ElectronicProductsBinaryData (ID, Data, ElectronicProductBinaryType)
   VALUES (@ID, @Data, @ElectronicProductBinaryType);
END;");
        Task<bool> i = DatabaseUtils.ExecuteNonQuery(connection, query);
        i.Wait();
        return i.Result;
      }
      catch
      {
        // Any exception ends as false, including a rejected statement if ExecuteNonQuery reports
        // it by throwing. Callers therefore cannot tell failure causes apart.
        return false;
      }
    }
    #endregion
  }
}
