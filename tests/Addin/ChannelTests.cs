/*
 * Drives the add-in as its client does: each test sends a text command of the form Name:payload
 * over md_melretra_to_sw and then polls with Sw.Until, because the handler runs later on the UI
 * thread that Until pumps. Depending on the command, the payload is a JSON object, a JSON array or
 * a bare path. The property-write tests go through Channel.SendMessage instead and take each reply
 * from Sw.PropReply.
 */
using System;
using System.IO;
using System.Linq;
using Galrarix.Melretra.SW;
using Galrarix.Plugin.SwPropWrite.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests.Addin
{
    /// <summary>The commands the client sends the add-in on md_melretra_to_sw, and the property-write plug-in's requests.</summary>
    public class ChannelTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with no open documents
        /// and with empty inboxes.
        /// </summary>
        public ChannelTests() => Sw.Reset();

        static string Json(object o) => JsonConvert.SerializeObject(o);

        [Fact]
        public void CloseModelAndCloseDrawing_CloseTheNamedDocuments()
        {
            var dir = Sw.NewDir();
            var a = Sw.Part(dir, "甲").GetPathName();
            var b = Sw.Part(dir, "乙").GetPathName();
            var drawing = Sw.Drawing(dir, "丙.slddrw");
            // CloseModel takes a JSON array of paths; both parts should close while the drawing
            // stays open.
            Sw.Send("CloseModel:" + Json(new[] { a, b }));
            Assert.True(Sw.Until(() => Sw.App.OpenDocuments.SequenceEqual(new ModelDoc2[] { drawing })));
            // CloseDrawing takes a bare path rather than JSON.
            Sw.Send("CloseDrawing:" + drawing.GetPathName());
            Assert.True(Sw.Until(() => Sw.App.OpenDocuments.Count == 0));
        }

        [Fact]
        public void CopyModel_CopiesTheFileIntoANewFolder()
        {
            var dir = Sw.NewDir();
            var source = Sw.Part(dir, "底座").GetPathName();
            // The 副本 folder does not exist yet, so the copy has to create it.
            var dest = Path.Combine(dir, "副本", "底座.SLDPRT");
            Sw.Send("CopyModel:" + Json(new { SourceFileName = source, DestFileName = dest }));
            Assert.True(Sw.Until(() => File.Exists(dest)));
            Assert.Equal(File.ReadAllText(source), File.ReadAllText(dest));
        }

        [Fact]
        public void SetReadOnlyState_MarksTheOpenDocument()
        {
            var part = Sw.Part(Sw.NewDir(), "盖板");
            Sw.Send("SetReadOnlyState:" + Json(new { Path = part.GetPathName(), ReadOnly = true }));
            Assert.True(Sw.Until(() => part.IsOpenedReadOnly()));
        }

        [Fact]
        public void DriveStep_OpensTheStepFileAsAPart()
        {
            var step = Path.Combine(Sw.NewDir(), "电机.step");
            // Only the STEP header is written; DriveStep gets the bare path and must open it as a
            // part.
            File.WriteAllText(step, "ISO-10303-21;");
            Sw.Send("DriveStep:" + step);
            Assert.True(Sw.Until(() => Sw.App.IGetOpenDocumentByName2(step) is PartDoc));
        }

        [Fact]
        public void MountCommands_AddTheAddinFoldersToTheFileLocations()
        {
            // Each tuple holds a command, the user preference string index it should change, and
            // the folder under the plug-in directory it should add.
            foreach (var (command, location, folder) in new[] { ("MountMDFileTemplate:", 6, "MDTemplate"), ("MountHJLKLib:", 29, "HJLK"), ("MountMDMaterialLib:", 28, "MDMaterial") })
            {
                Sw.Send(command);
                // The preference is a semicolon list, so the folder must appear as one whole
                // entry; the command is the failure message.
                Assert.True(Sw.Until(() => Sw.App.GetUserPreferenceStringValue(location).Split(';').Contains(SwToolConfig.PluginMainDirectory + folder)), command);
                Assert.True(Directory.Exists(SwToolConfig.PluginMainDirectory + folder));
            }
        }

        [Fact]
        public void RewardTool_IsForwardedToTheClient()
        {
            // A process named like the client runs for the length of this block and is killed on
            // disposal.
            using (Sw.ClientRunning())
            {
                Sw.Send("RewardTool:{\"Id\":3}");
                // The command text must reach the client inbox unchanged.
                Assert.NotNull(Sw.Client.Next(m => (string)m == "RewardTool:{\"Id\":3}"));
            }
        }

        [Fact]
        public void DriveModel_SavesTheDrivenCopy_AndLeavesTheTemplateAsItWas()
        {
            var dir = Sw.NewDir();
            var template = Sw.Part(dir, "螺钉模板");
            template.AddFeature("凸台-拉伸", "Extrusion");
            template.Equations.Add("\"D1@草图1\" = 10");
            // Saved with one feature and one equation, so the driven copy can be checked for
            // suppressing the one and dropping the other.
            template.Save();
            var templatePath = template.GetPathName();
            // a length dimension with the default type and an angle (swDimensionParamType_e 1)
            var json = JObject.Parse(File.ReadAllText(templatePath));
            // Rewrites the dimension list in the saved file directly: D1 starts at 0.01 and D2, an
            // angle, at 0.1.
            json["dimensions"] = JArray.Parse("[{\"FullName\":\"D1@草图1\",\"SystemValue\":0.01},{\"FullName\":\"D2@草图1\",\"SystemValue\":0.1,\"ParamType\":1}]");
            File.WriteAllText(templatePath, json.ToString());
            var templateText = File.ReadAllText(templatePath);
            // Closes the template, so DriveModel has to open it from the file just rewritten.
            Sw.Reset();
            var savePath = Path.Combine(dir, "M8x20.SLDPRT");
            // OffFeature suppresses the named feature; Dimension values are in display units, so
            // 200 on the length becomes 0.2 and 30 on the angle becomes 30·π/180 = π/6, as
            // asserted below.
            Sw.Send("DriveModel:" + Json(new DriveModelEntity
            {
                ModelPath = templatePath, SavePath = savePath, SkuName = "M8x20",
                DimensionParams = { new DimensionParamEntity { N = "凸台-拉伸1", T = "OffFeature" }, new DimensionParamEntity { N = "D1@草图1", T = "Dimension", V = "200" }, new DimensionParamEntity { N = "D2@草图1", T = "Dimension", V = "30" } },
                LectoParams = { new LectoParamEntity { N = "国标号", V = "GB/T 70.1" } }
            }));
            // The saved file must exist and must already hold the property value.
            Assert.True(Sw.Until(() => File.Exists(savePath) && File.ReadAllText(savePath).Contains("GB/T 70.1")));
            var driven = Sw.App.IGetOpenDocumentByName2(savePath);
            Assert.True(driven.FindFeature("凸台-拉伸1").IsSuppressed());
            Assert.Equal(0.2, ((Dimension)driven.Parameter("D1@草图1")).SystemValue, 9);
            Assert.Equal(Math.PI / 6, ((Dimension)driven.Parameter("D2@草图1")).SystemValue, 9);
            Assert.Empty(driven.Equations);
            Assert.Equal("M8x20", driven.IGetActiveConfiguration().Name);
            // The 国标号 LectoParam ends up as the 代号 property of the configuration named after the
            // SKU.
            Assert.Equal("GB/T 70.1", driven.Extension.CustomPropertyManager["M8x20"].Get("代号"));
            // The template file stays exactly as it was before the drive.
            Assert.Equal(templateText, File.ReadAllText(templatePath));
        }

        [Fact]
        public void SetModelSuppressState_SuppressesTheNamedComponents()
        {
            var dir = Sw.NewDir();
            var bolt = Sw.Part(dir, "螺栓").GetPathName();
            // Adds the same part twice; only the second instance, 螺栓-2, is named, and the first
            // must stay unsuppressed.
            var asm = Sw.Assembly(dir, "机架", a => { a.AddComponent4(bolt, "默认", 0, 0, 0); a.AddComponent4(bolt, "默认", 0, 0, 0); });
            Sw.Send("SetModelSuppressState:" + Json(new SuppressModelEntity { ModelPath = asm.GetPathName(), ComponentNames = { "螺栓-2" }, Suppressed = true }));
            Assert.True(Sw.Until(() => asm.ComponentList[1].IsSuppressed()));
            Assert.False(asm.ComponentList[0].IsSuppressed());
        }

        static JObject PropWrite(object request)
        {
            // A false State fails the test, with Data as the message.
            Channel.SendMessage(request, 5000);
            var reply = Assert.IsType<JObject>(Sw.PropReply.Next());
            Assert.True((bool)reply["State"], reply["Data"].ToString());
            return reply;
        }

        [Fact]
        public void PropWrite_WritesCustomAndConfigPropsAndMaterial_SavesAs_AndReplies()
        {
            var dir = Sw.NewDir();
            var part = Sw.Part(dir, "传动轴");
            var savePath = Path.Combine(dir, "传动轴-改.SLDPRT");
            // IsWriteCustom true writes to the file-level custom properties and false to the 默认
            // configuration; the material comes from the named database, its folder joins the
            // location list at preference 28, and the part is saved as SavePath.
            var reply = PropWrite(new
            {
                MsgType = (int)WPChannelMsgType.WriteProp, MaterialFolder = dir, MaterialDbName = "今日材料", NewName = "", SavePath = savePath,
                Prop = new[] { new { Name = "名称", Value = "传动轴", IsWriteCustom = true }, new { Name = "材料", Value = "45", IsWriteCustom = false } }
            });
            Assert.Equal("写入属性成功", (string)reply["Data"]);
            Assert.Equal("传动轴", part.Extension.CustomPropertyManager[""].Get("名称"));
            Assert.Equal("45", part.Extension.CustomPropertyManager["默认"].Get("材料"));
            Assert.Equal("45", part.GetMaterialPropertyName2("默认", out var db));
            Assert.Equal("今日材料", db);
            Assert.Contains(dir, Sw.App.GetUserPreferenceStringValue(28));
            Assert.Contains("传动轴", File.ReadAllText(savePath));
        }

        [Fact]
        public void PropWrite_ReadsTheSelectedComponentsModel()
        {
            var dir = Sw.NewDir();
            // 代号 holds an expression that refers to 名称, and the read must return it evaluated as
            // 齿轮.
            var part = Sw.Part(dir, "齿轮", "名称", "齿轮", "代号", "$PRP:\"名称\"");
            part.Extension.CustomPropertyManager["默认"].Add2("重量", 30, "2.5");
            part.SetMaterialPropertyName2("默认", "", "45");
            part.Volume = 1e-4;
            // Mass is volume times density: 1e-4 × 7850 = 0.785.
            part.Density = 7850;
            part.Save();
            var asm = Sw.Assembly(dir, "齿轮箱", a => a.AddComponent4(part.GetPathName(), "默认", 0, 0, 0));
            // With a component selected and IsAsmsSelect true, the read targets that component's
            // part, not the assembly.
            asm.ComponentList[0].Select4(false, null, false);

            var data = PropWrite(new { MsgType = (int)WPChannelMsgType.ReadProp, IsLoadNow = true, IsAsmsSelect = true })["Data"];
            Assert.True((bool)data["IsAsmsSelect"]);
            Assert.Equal(part.GetPathName(), (string)data["ModelFullPath"]);
            Assert.Equal("45", (string)data["SWMaterial"]);
            Assert.Equal(0.785, (double)data["SWMass"], 3);
            // Configuration properties come back with IsWriteCustom false, file-level ones with
            // true.
            Assert.Contains(data["Props"], p => (string)p["Name"] == "重量" && (string)p["Value"] == "2.5" && !(bool)p["IsWriteCustom"]);
            Assert.Contains(data["Props"], p => (string)p["Name"] == "代号" && (string)p["Value"] == "齿轮" && (bool)p["IsWriteCustom"]);
        }

        [Fact]
        public void PropWrite_Clear_RemovesCustomAndConfigProps_OnADrawingOnlyCustomOnesAreWritten()
        {
            var dir = Sw.NewDir();
            var part = Sw.Part(dir, "键", "名称", "平键");
            part.Extension.CustomPropertyManager["默认"].Add2("重量", 30, "0.1");
            // ClearProp on the active part empties both the file-level properties and the 默认
            // configuration properties.
            Assert.Equal("清除属性成功", (string)PropWrite(new { MsgType = (int)WPChannelMsgType.ClearProp })["Data"]);
            Assert.Equal(0, part.Extension.CustomPropertyManager[""].Count);
            Assert.Equal(0, part.Extension.CustomPropertyManager["默认"].Count);

            // The new drawing becomes the active document that the next requests act on.
            var drawing = Sw.Drawing(dir, "键.slddrw");
            PropWrite(new
            {
                MsgType = (int)WPChannelMsgType.WriteProp, NewName = "", SavePath = "",
                Prop = new[] { new { Name = "图号", Value = "K-01", IsWriteCustom = true }, new { Name = "材料", Value = "45", IsWriteCustom = false } }
            });
            // On a drawing the configuration property 材料 is not written; only 图号 is added, after
            // uid.
            Assert.Equal(new[] { "uid", "图号" }, (string[])drawing.Extension.CustomPropertyManager[""].GetNames());
            PropWrite(new { MsgType = (int)WPChannelMsgType.ClearProp });
            // Clearing the drawing removes uid as well.
            Assert.Equal(0, drawing.Extension.CustomPropertyManager[""].Count);
        }
    }
}
