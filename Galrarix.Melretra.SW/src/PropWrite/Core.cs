/*
 * Handles JSON requests from a client over a local channel, reads, writes or clears properties on
 * the active SolidWorks document, and replies on the same channel. ReceiveChannelMsg has to run
 * first, because it stores the channel name that every reply is sent to. Each handler builds an
 * ExpandoObject with MsgType, State and Data and sends it from a finally block, so a handled
 * request gets exactly one reply, even after an early return or an exception. Writes reply through
 * SendMessageAsync; reads and clears reply through SendMessage. Configuration-level properties and
 * material are handled only when CanOperatorConfigProp says the document type is not 3.
 */
using Galrarix.Melretra.Library;
using Newtonsoft.Json;
using SolidWorks.Interop.sldworks;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Windows.Forms;

namespace Galrarix.Melretra.SW.PropWrite
{
    public class Core
    {
        /// <summary>
        /// Holds the channel name from the most recent ReceiveChannelMsg call and is shared by
        /// every reply; it stays empty until the first message arrives.
        /// </summary>
        static string ClientChannelName = "";

        public static void ReceiveChannelMsg(string clientChannelName, string msgContent)
        {
            ClientChannelName = clientChannelName;
            dynamic msgInfo = JsonConvert.DeserializeObject<dynamic>(msgContent);
            // The numeric MsgType is turned into a string and parsed by Enum.Parse, which accepts
            // any integer; an undefined value such as 99 parses without error and lands in the
            // default branch.
            WPChannelMsgType msgType = (WPChannelMsgType)Enum.Parse(typeof(WPChannelMsgType), ((int)msgInfo.MsgType.Value).ToString());
            switch (msgType)
            {
                case WPChannelMsgType.WriteProp:
                    //写属性
                    WriteProps(msgInfo);
                    break;
                case WPChannelMsgType.ReadProp:
                    //读取属性
                    ReadProps(msgInfo.IsLoadNow.Value, msgInfo.IsAsmsSelect.Value);
                    break;
                case WPChannelMsgType.ClearProp:
                    //清除属性
                    ClearProps();
                    break;
                // Unknown message types are ignored, and no reply is sent.
                default:
                    break;
            }
        }

        public static void SendMessage(object msgInfo)
        {
            LocalChannel.SendMessage(ClientChannelName, msgInfo);
        }


        public static void SendMessageAsync(object msgInfo)
        {
            // Uses the overload with a 2000 timeout and two empty callbacks, so nothing further
            // happens on either outcome.
            LocalChannel.SendMessage(ClientChannelName, msgInfo, 2000, () =>
            {

            }, () =>
            {

            });
        }


        /// <summary>
        /// 写属性
        /// </summary>
        /// <param name="msgInfo"></param>
        public static void WriteProps(dynamic msgInfo)
        {
            dynamic outputMsgInfo = new ExpandoObject();
            outputMsgInfo.MsgType = WPChannelMsgType.WriteProp;

            //自定义属性
            string customVertinal = msgInfo.MaterialFolder != null ? (string)msgInfo.MaterialFolder : "";
            string customDbName = msgInfo.MaterialDbName != null ? (string)msgInfo.MaterialDbName : "";
            //尝试添加材料库
            SwHelper.AddMaterialDbFolder(SwAddinGlobal.SldWorksApp, customVertinal);

            try
            {
                SldWorks swApp = (SldWorks)SwAddinGlobal.SldWorksApp;

                if (swApp == null)
                {
                    outputMsgInfo.State = false;
                    outputMsgInfo.Data = "操作失败:获取SldWorks失败,请重新打开SolidWorks";
                    // Returning inside try still runs the finally block, so this failure message
                    // is sent.
                    return;
                }

                IModelDoc2 doc2 = swApp.IActiveDoc2;
                if (doc2 == null)
                {
                    outputMsgInfo.State = false;
                    outputMsgInfo.Data = "操作失败:请打开一个模型文件后再操作";
                    return;
                }

                // Each entry in Prop must carry IsWriteCustom, Name and Value tokens.
                var props = msgInfo.Prop;

                //循环遍历
                for (int index = 0; index < props.Count; index++)
                {
                    var prop = props[index];
                    //部件属性
                    if (prop.IsWriteCustom.Value == false)
                    {
                        if (CanOperatorConfigProp(doc2))
                            SwHelper.AddAttribute(doc2, doc2.IGetActiveConfiguration().Name, prop.Name.Value, prop.Value.Value);
                    }
                    else
                    {
                        //自定义属性
                        SwHelper.AddCusProps(doc2, prop.Name.Value, prop.Value.Value);
                    }

                    //材料
                    if (CanOperatorConfigProp(doc2) && (prop.Name.Value == "材料" || prop.Name.Value == "材质"))
                    {
                        SwHelper.SetModelMaterial(swApp, doc2, prop.Value.Value, doc2.IGetActiveConfiguration().Name, customDbName);
                    }
                }

                // Success is set before renaming and saving, so a failed save below overwrites it.
                outputMsgInfo.State = true;
                outputMsgInfo.Data = "写入属性成功";

                //重命名
                if (msgInfo.NewName != null && !string.IsNullOrEmpty((string)msgInfo.NewName))
                {
                    doc2.SetTitle2((string)msgInfo.NewName);
                }

                if (!string.IsNullOrEmpty(msgInfo.SavePath.Value))
                {
                    // The inner catch keeps a save exception from reaching the outer handler, so
                    // the reply names the save step; a false return from SaveAs is also reported
                    // as a failure.
                    try
                    {
                        if (!doc2.SaveAs(msgInfo.SavePath.Value))
                        {
                            outputMsgInfo.State = false;
                            outputMsgInfo.Data = "文件另存失败,请重试";
                        }
                    }
                    catch (Exception ex)
                    {
                        outputMsgInfo.State = false;
                        outputMsgInfo.Data = "另存文件错误:" + ex.Message;
                    }
                }
            }
            catch (Exception ex)
            {
                outputMsgInfo.State = false;
                outputMsgInfo.Data = "写入属性错误:" + ex.Message;
            }
            finally
            {
                // Write replies go out through the timed send, while read and clear replies use
                // the plain send.
                SendMessageAsync(outputMsgInfo);
            }
        }

        public static void ClearProps()
        {
            dynamic outputMsgInfo = new ExpandoObject();
            outputMsgInfo.MsgType = WPChannelMsgType.ClearProp;
            try
            {
                SldWorks swApp = (SldWorks)SwAddinGlobal.SldWorksApp;

                if (swApp == null)
                {
                    outputMsgInfo.State = false;
                    outputMsgInfo.Data = "操作失败:获取SldWorks失败,请重新打开SolidWorks";
                    return;
                }

                IModelDoc2 doc2 = swApp.IActiveDoc2;
                if (doc2 == null)
                {
                    outputMsgInfo.State = false;
                    outputMsgInfo.Data = "操作失败:请打开一个模型文件后再操作";
                    return;
                }

                // Document-level custom properties are cleared with an empty configuration name;
                // configuration properties of the active configuration are cleared only when the
                // document type allows it.
                SwHelper.ClearCustompProps(doc2, "");
                if (CanOperatorConfigProp(doc2))
                    SwHelper.ClearConfigProps(doc2, doc2.IGetActiveConfiguration().Name, "");
                outputMsgInfo.State = true;
                outputMsgInfo.Data = "清除属性成功";
            }
            catch (Exception ex)
            {
                outputMsgInfo.State = false;
                outputMsgInfo.Data = "操作失败:" + ex.Message;
            }
            finally
            {
                SendMessage(outputMsgInfo);
            }
        }

        /// <summary>
        /// 读取属性
        /// </summary>
        /// <param name="IsLoadNow">是否立即读取</param>
        public static void ReadProps(bool IsLoadNow, bool IsAsmsSelect)
        {
            dynamic outputMsgInfo = new ExpandoObject();
            outputMsgInfo.MsgType = WPChannelMsgType.ReadProp;
            // IsLoadNow is echoed both here and inside Data, so the client gets it back even when
            // the read fails.
            outputMsgInfo.IsLoadNow = IsLoadNow;
            try
            {
                SldWorks swApp = (SldWorks)SwAddinGlobal.SldWorksApp;

                if (swApp == null)
                {
                    outputMsgInfo.State = false;
                    outputMsgInfo.Data = "操作失败:获取SldWorks失败,请重新打开SolidWorks";
                    return;
                }

                IModelDoc2 activeMode = swApp.IActiveDoc2;
                if (activeMode == null)
                {
                    outputMsgInfo.State = false;
                    outputMsgInfo.Data = "操作失败:请打开一个模型文件后再操作";
                    return;
                }

                bool isAsms = false;

                //如果选中了部件,且可以读取配置属性
                //转换到选中的具体模型中读取
                if (IsAsmsSelect && CanOperatorConfigProp(activeMode))
                {
                    // When anything is selected, the first selected component (index 1) is taken,
                    // and properties are read from its own model instead of the open assembly;
                    // isAsms becomes true only if that switch succeeds.
                    int selectCount = activeMode.ISelectionManager.GetSelectedObjectCount2(-1);
                    if (selectCount > 0)
                    {
                        Component2 comp = (Component2)activeMode.ISelectionManager.GetSelectedObjectsComponent3(1, -1);
                        if (comp != null && comp.IGetModelDoc() != null)
                        {
                            activeMode = comp.IGetModelDoc();
                            isAsms = true;
                        }
                    }
                }

                //循环读取属性
                var listProp = new List<object>();
                // The null-conditional gives a null configuration name when the model has no
                // active configuration.
                string configName = activeMode.IGetActiveConfiguration()?.Name;
                if (CanOperatorConfigProp(activeMode))
                {
                    // Configuration properties are added first with IsWriteCustom false, then
                    // custom properties with IsWriteCustom true, so the list keeps that order and
                    // a name can appear twice.
                    SwHelper.GetAllPropName(activeMode, out var configNames, configName);
                    configNames.ForEach(name =>
                    {
                        SwHelper.GetPropValueAndResovle(activeMode, name, out var origValue, out var resolveValue, configName);
                        listProp.Add(new { Name = name, ReslovedValue = origValue, Value = resolveValue, IsWriteCustom = false });
                    });
                }

                SwHelper.GetAllPropName(activeMode, out var allNames, "");
                allNames.ForEach(name =>
                {
                    SwHelper.GetPropValueAndResovle(activeMode, name, out var origValue, out var resolveValue, "");
                    listProp.Add(new { Name = name, ReslovedValue = origValue, Value = resolveValue, IsWriteCustom = true });
                });

                dynamic modelInfo = new ExpandoObject();
                modelInfo.Props = listProp;
                modelInfo.ModelFullPath = activeMode.GetPathName();
                modelInfo.ModelName = activeMode.GetTitle();
                // ConfigName and SWMaterial are empty strings for type-3 documents.
                modelInfo.ConfigName = CanOperatorConfigProp(activeMode) ? activeMode.IGetActiveConfiguration().Name : "";
                modelInfo.BLCC = SwHelper.GetModelBox(activeMode);
                modelInfo.DwgSize = SwHelper.GetDwgSize(activeMode);
                modelInfo.IsLoadNow = IsLoadNow;
                // This GetType is the SolidWorks document-type method returning an int, not
                // Object.GetType, so the client receives the raw numeric type.
                modelInfo.FileType = activeMode.GetType();
                modelInfo.IsAsmsSelect = isAsms;
                modelInfo.SWMass = SwHelper.GetModelMass(activeMode);
                modelInfo.SWMaterial = CanOperatorConfigProp(activeMode) ? SwHelper.GetModelMaterial(activeMode, activeMode.IGetActiveConfiguration().Name) : "";
                modelInfo.SWVolume = SwHelper.GetModelVolume(activeMode);
                modelInfo.SWSurfaceArea = SwHelper.GetModelSurfaceArea(activeMode);

                outputMsgInfo.State = true;
                outputMsgInfo.Data = modelInfo;
            }
            catch (Exception ex)
            {
                outputMsgInfo.State = false;
                outputMsgInfo.Data = "操作失败:" + ex.Message;
            }
            finally
            {
                SendMessage(outputMsgInfo);
            }
        }

        /// <summary>
        /// 模型支持操作配置属性
        /// </summary>
        /// <param name="doc2"></param>
        /// <returns></returns>
        private static bool CanOperatorConfigProp(IModelDoc2 doc2)
        {
            // Returns false only when the document type equals 3; every other type allows
            // configuration properties and material.
            return doc2.GetType() != 3;
        }

    }
}
