/*
 * Describes a programming job: elements added through the AddElement and AddCLIQGoElement
 * overloads, index-based accessors for them, and progress state for the current element. That
 * state includes step counts, loop progress, status and firmware download progress.
 */
using Interfaces.Entities.General;
using Interfaces.Entities.Systems;
using Interfaces.Entities.Systems.Cylinders;
using Interfaces.Utils;
using Types.Programming;

namespace Interfaces.Actions.Programming
{
    public interface IProgrammingJob
    {
        ProgrammingJobElementType JobElementType { get; set; }
        int ElementQty { get; set; }
        ProgrammingElementType CurrentElementType { get; }
        string CurrentElementID { get; set; }
        int CurrentElementIndex { get; set; }
        IIntegerRange LoopProgress { get; }
        int DownloaderFirmwareProgress { get; set; }
        int CurrentElementTotalSteps { get; set; }
        int CurrentElementSteps { get; set; }
        object CurrentElement { get; }
        float CurrentDownloadingFirmwareProgress { get; set; }
        CurrentElementProgrammingStatus CurrentElementStatus { get; set; }
        ProgrammingCylinderSide CurrentCylinderSide { get; }
        ProgrammingJobAction Action { get; set; }
        bool IsFinished { get; }

        /// <summary>
        /// CLIQGo elements have their own adders, which cover only electronic keys and cylinder
        /// sides.
        /// </summary>
        void AddCLIQGoElement(IElectronicKey key);
        void AddCLIQGoElement(ICylinder cylinder, ProgrammingCylinderSide side);

        void AddElement(IAAKey aaKey);
        void AddElement(IElectronicKey key);
        /// <summary>
        /// Cylinder elements are added together with a ProgrammingCylinderSide, which
        /// GetCylinderSide and CurrentCylinderSide expose per element.
        /// </summary>
        void AddElement(ICylinder cylinder, ProgrammingCylinderSide side);
        void AddElement(ICKey ckey);

        T GetCurrentElement<T>();
        T GetElement<T>(int index1B);
        ProgrammingElementType GetElementType(int index1B);
        ProgrammingCylinderSide GetCylinderSide(int index1B);
    }
}
