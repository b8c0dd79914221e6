/*
 * Creates the stored procedure GetBrandByCode in the brandingCodes schema as update step 310. The
 * procedure returns every column of the BrandingCodes rows whose Code equals its parameter. The
 * brandingCodes schema is not created here, so it must already exist for the CREATE to succeed.
 */
using Interfaces.Entities.AdminTool;
using System;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._201_300
{
  public class Update00310 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
      get { return "Create new stored procedure GetBrandByCode"; }
    }

    public override Int32 SchemaVersion
    {
      get { return 310; }
    }

    public override DateTime ReleaseDateTime
    {
      get {
        if (_ReleaseDateTime == default(DateTime))
        {
          _ReleaseDateTime = new DateTime(2014, 9, 26);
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
    /// <summary>
    /// Both properties are explicit interface members, so code holding this object as an
    /// IDatabaseUpdatePlugin sees the base class values directly.
    /// </summary>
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

        // SELECT * returns all current columns of BrandingCodes, so the shape of the result
        // follows any later change to that table. A code with no match yields an empty result set.
        String query = String.Format(@"CREATE PROCEDURE [brandingCodes].[GetBrandByCode]
@Code int
AS
BEGIN
   SET NOCOUNT ON;
    SELECT * FROM BrandingCodes WHERE (Code = @Code)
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
