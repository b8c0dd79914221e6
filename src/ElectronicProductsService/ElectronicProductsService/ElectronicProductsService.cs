/*
 * Implements the electronic products service by forwarding each call to the
 * ElectronicProductsDispatcher of a transceiver. The transceiver is created once in the
 * constructor from the supplied class factory. Most methods return the dispatcher's result
 * unchanged, whether a Task or a plain value, so errors and results come straight from the
 * dispatcher. Two methods add local work. GetElectronicProductByIDAsync runs the synchronous
 * lookup on the thread pool. SelectElectronicProductByProductNoAndVersion awaits the dispatcher's
 * list and wraps it in an entity view built from the factory's entity part. Both fields are set
 * only in the constructor and are read by later calls.
 */
using System;
using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Parts;
using Interfaces.Collections;
using Interfaces.Communication;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.EntityRanges;
using Interfaces.Services;
using Interfaces.Services.ElectronicProducts;
using Interfaces.UI.ElectronicProducts.ElectronicProducts;
using Types.ElectronicProducts.ElectronicProductList;

namespace ElectronicProductsService.ElectronicProductsService
{
	public class ElectronicProductsService: IElectronicProductsService
	{
		/// <summary>
		/// The single transceiver created in the constructor; every method reaches the dispatcher
		/// through it, so all calls on one instance share it.
		/// </summary>
		private readonly ITransceiver _transceiver;
		/// <summary>
		/// Used only by SelectElectronicProductByProductNoAndVersion to wrap the returned list in
		/// an entity view.
		/// </summary>
		private readonly IClassFactoryEntities _classFactoryEntities;		

		/// <summary>
		/// Reads classFactory.General.Communications and classFactory.Entities, so a null
		/// classFactory throws NullReferenceException here before either field is assigned.
		/// </summary>
		public ElectronicProductsService(IClassFactory classFactory)
		{
            _transceiver = classFactory.General.Communications.GenerateTransceiver();
			_classFactoryEntities = classFactory.Entities;
			
		}

		/// <summary>
		/// Returns the dispatcher's task directly; fileData and overWriteExisting pass through with
		/// no checks, and the statistics or any fault come from the dispatcher's task.
		/// </summary>
		public Task<IImportElectronicProductsStatistics> ImportElectronicProducts(byte[] fileData, bool overWriteExisting)
		{
			return _transceiver.ElectronicProductsDispatcher.ImportElectronicProducts(fileData, overWriteExisting);
		}

		public Task<byte[]> ExportElectronicProducts(ExportOptionsElectronicProductType exportOptions, IElectronicProductListItem selectedElectronicProduct)
		{
			return _transceiver.ElectronicProductsDispatcher.ExportElectronicProducts(exportOptions, selectedElectronicProduct);
		}

		/// <summary>
		/// Synchronous call; rangeFrom and rangeTo are passed through unchecked, so their order and
		/// bounds are handled by the dispatcher.
		/// </summary>
		public IElectronicProductsRangeInformation GetElectronicProductsRangeByType(ElectronicProductType electronicProductType, int rangeFrom, int rangeTo)
		{
			return _transceiver.ElectronicProductsDispatcher.GetElectronicProductsRangeByType(electronicProductType, rangeFrom, rangeTo);
		}

		public Task<IElectronicProduct> GetElectronicProductByIDAsync(int idElectronicProduct)
		{
			// Task.Run moves the blocking GetElectronicProductByID call onto a thread pool thread.
			// Any exception it throws surfaces when the returned task is awaited, not when this
			// method is called.
			return Task.Run(() => GetElectronicProductByID(idElectronicProduct));
		}

		public IElectronicProduct GetElectronicProductByID(int idElectronicProduct)
		{
			return _transceiver.ElectronicProductsDispatcher.GetElectronicProductByID(idElectronicProduct);
		}

		 public Interfaces.Entities.ElectronicProducts.Summaries.IElectronicProductsSummaryByType GetElectronicProductsSummaryByType()
		{
			return _transceiver.ElectronicProductsDispatcher.GetElectronicProductsSummaryByType();
		}

		 /// <summary>
		 /// The returned task is the dispatcher's own, so the created product it yields is whatever
		 /// the dispatcher returns.
		 /// </summary>
		 public Task<IElectronicProduct> CreateNewElectronicProductAsync(IElectronicProduct electronicProduct)
		{
			return _transceiver.ElectronicProductsDispatcher.CreateNewElectronicProductAsync(electronicProduct);
		}

		 public Task DeleteElectronicProductAsync(int idElectronicProduct)
		{
			return _transceiver.ElectronicProductsDispatcher.DeleteElectronicProductAsync(idElectronicProduct);
		}

		 public Task UpdateElectronicProductAsync(IElectronicProduct electronicProduct)
		{
			return _transceiver.ElectronicProductsDispatcher.UpdateElectronicProductAsync(electronicProduct);
		}

		 public async Task<IEntityView<IElectronicProduct>> SelectElectronicProductByProductNoAndVersion(int idInstallation, int number, int version)
		 {
			 // The list must be awaited first because GenerateEntityView takes the finished list,
			 // not a task.
			 IEntityList<IElectronicProduct> list = await _transceiver.ElectronicProductsDispatcher.SelectElectronicProductByProductNoAndVersion(idInstallation, number, version);
			return _classFactoryEntities.GenerateEntityView<IElectronicProduct>(list);
		 }

		#region ElectronicProducts General
		/// <summary>
		/// Each Set...Field method sends the product id, recordVersion, field id, and both the old
		/// and new values to the dispatcher. The int result is passed back without interpretation
		/// here.
		/// </summary>
		public int SetElectronicProductGeneralField(int idElectronicProduct, int recordVersion, int idField, object oldValue, object newValue)
		{
			return _transceiver.ElectronicProductsDispatcher.SetElectronicProductGeneralField(idElectronicProduct, recordVersion, idField, oldValue, newValue);
		}

		public int SetElectronicProductOptionField(int idElectronicProduct, int recordVersion, int idField, object oldValue, object newValue)
		{
			return _transceiver.ElectronicProductsDispatcher.SetElectronicProductOptionField(idElectronicProduct, recordVersion, idField, oldValue, newValue);
		}

		public int SetElectronicProductListSizesField(int idElectronicProduct, int recordVersion, int idField, object oldValue, object newValue)
		{
			return _transceiver.ElectronicProductsDispatcher.SetElectronicProductListSizesField(idElectronicProduct, recordVersion, idField, oldValue, newValue);
		}

		public int SetElectronicProductKeyFirmwareDataSettingsField(int idElectronicProduct, int recordVersion, int idField, object oldValue, object newValue)
		{
			return _transceiver.ElectronicProductsDispatcher.SetElectronicProductKeyFirmwareDataSettingsField(idElectronicProduct, recordVersion, idField, oldValue, newValue);
		}

		/// <summary>
		/// Unlike the field setters, this method takes short driver values and returns an
		/// information object from the dispatcher instead of an int.
		/// </summary>
		public Interfaces.Services.ElectronicProducts.IChangeElectronicProductMotorDriverInformation SetElectronicProductMotorDriver(int idElectronicProduct, int recordVersion, short oldMotorDriver, short newMotorDriver)
		{
			return _transceiver.ElectronicProductsDispatcher.SetElectronicProductMotorDriver(idElectronicProduct, recordVersion, oldMotorDriver, newMotorDriver);
		}

		/// <summary>
		/// Same shape as the general field setters; there is one such method for each of motor
		/// drivers 1, 2 and 3.
		/// </summary>
		public int SetElectronicProductMotorDriver1Field(int idElectronicProduct, int recordVersion, int idField, object oldValue, object newValue)
		{
			return _transceiver.ElectronicProductsDispatcher.SetElectronicProductMotorDriver1Field(idElectronicProduct, recordVersion, idField, oldValue, newValue);
		}

		public int SetElectronicProductMotorDriver2Field(int idElectronicProduct, int recordVersion, int idField, object oldValue, object newValue)
		{
			return _transceiver.ElectronicProductsDispatcher.SetElectronicProductMotorDriver2Field(idElectronicProduct, recordVersion, idField, oldValue, newValue);
		}

		public int SetElectronicProductMotorDriver3Field(int idElectronicProduct, int recordVersion, int idField, object oldValue, object newValue)
		{
			return _transceiver.ElectronicProductsDispatcher.SetElectronicProductMotorDriver3Field(idElectronicProduct, recordVersion, idField, oldValue, newValue);
		}
		#endregion
	}
}
