using System.Collections.Generic;

namespace Galrarix.WinForm.BomTool.SolidWorksManager
{
    /// <summary>
    /// A command from the BOM tool to the add-in. The add-in reads CommandType through this
    /// class, then reads the same JSON again as the concrete command.
    /// </summary>
    public class ICommand
    {
        public CommandType CommandType { get; set; }
    }

    public enum CommandType
    {
        InitCommand,
        OpenCommand,
        OpenSingleCommand,
        StartCommand,
        WriteDrawSizeCommand,
        WritePropCommand,
        ScreenShotCommand
    }

    /// <summary>
    /// Reads the active document again.
    /// </summary>
    public class InitCommand : ICommand
    {
        public InitCommand() { CommandType = CommandType.InitCommand; }
        public LoadConfig LoadConfig { get; set; }
    }

    /// <summary>
    /// Opens each file and reads it.
    /// </summary>
    public class OpenCommand : ICommand
    {
        public OpenCommand() { CommandType = CommandType.OpenCommand; }
        public List<string> FilePath { get; set; }
        public LoadConfig LoadConfig { get; set; }
    }

    /// <summary>
    /// Opens one file.
    /// </summary>
    public class OpenSingleCommand : ICommand
    {
        public OpenSingleCommand() { CommandType = CommandType.OpenSingleCommand; }
        public string FilePath { get; set; }
    }

    /// <summary>
    /// Writes the sheet size into the models, or each node's own value of PropertyName.
    /// </summary>
    public class WriteDrawSizeCommand : ICommand
    {
        public WriteDrawSizeCommand() { CommandType = CommandType.WriteDrawSizeCommand; }
        public string PropertyName { get; set; }
        public List<TreeModel> Nodes { get; set; }
        public PropType PropType { get; set; }
    }

    /// <summary>
    /// Writes one property into many nodes.
    /// </summary>
    public class WritePropCommand : ICommand
    {
        public WritePropCommand() { CommandType = CommandType.WritePropCommand; }
        public List<TreeModel> Nodes { get; set; }
        public string SelectValue { get; set; }
        public string PropertyName { get; set; }
        public string InputValue { get; set; }
        public PropType PropType { get; set; }
    }

    /// <summary>
    /// Takes the screenshots again.
    /// </summary>
    public class ScreenShotCommand : ICommand
    {
        public ScreenShotCommand() { CommandType = CommandType.ScreenShotCommand; }
        public List<string> FilePath { get; set; }
        public List<string> Props { get; set; }
        public LoadConfig LoadConfig { get; set; }
    }

    /// <summary>
    /// The add-in's reply.
    /// </summary>
    public class Result
    {
        public ResultType ResultType { get; set; }
        public object Data { get; set; }
        public string SucccessMessage { get; set; }
    }

    public enum ResultType
    {
        InitResult,
        OpenResult,
        FinishResult,
        StartResult,
        ScreenShotResult
    }

    /// <summary>
    /// Where a property is written. Default writes it where the model already holds it.
    /// </summary>
    public enum PropType
    {
        Default,
        Custom,
        ConfigurationSpecific
    }

    /// <summary>
    /// How properties are read; the values are the Tags of the radio buttons in SettingForm.
    /// </summary>
    public enum ReadPropType
    {
        List = 1,
        Custom = 2,
        ConfigurationSpecific = 3,
        Both = 4
    }

    /// <summary>
    /// Display style of the screenshots; the values are the Tags of the radio buttons in SettingForm.
    /// </summary>
    public enum DisplayStyle
    {
        ShadeWithEdge = 1,
        Shade = 2,
        HiddenLineVisible = 3,
        HiddenLineRemoved = 4,
        WireFrame = 5
    }

    public enum Unit
    {
        Meter,
        MilliMeter
    }
}
