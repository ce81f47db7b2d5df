/*
 * Holds editor-wide static configuration. Init copies the resource, platform, persistent-data and
 * output paths from a GetUIResPathResp. It also rebuilds compDefinesList from that response's
 * '!'-separated component records, and the other members read this state. Before Init runs, the
 * path getters return null and the definition lists are empty.
 */
using System;
using System.Collections.Generic;

namespace NorroTec
{
    public class ConfigUtils
    {
        public static bool UseNewProperty
        {
            get
            {
                // version starts at 1, so this is true unless version is changed.
                return version > 0;
            }
        }
        private static string uiEditorResPath = "";//json 路径
        private static string uieditorplat = "";//uieditorplat 绝对路径
        private static string persistentDataPath = "";
        private static string uIEditorUitexPath = "";//最终输出文件夹
        private static int version = 1;//1是最新的 0是扎内的
        /// <summary>
        /// 开机前初始化编辑器数据
        /// </summary>
        /// <param name="uIResPathResp"></param>
        public static void Init(GetUIResPathResp uIResPathResp)
        {
            uiEditorResPath = uIResPathResp.uiEditorResPath;
            uieditorplat = uIResPathResp.uieditorplat;
            persistentDataPath = uIResPathResp.persistentDataPath;
            uIEditorUitexPath = uIResPathResp.uIEditorUitexPath;
            // Clearing first makes a repeated Init replace the definitions rather than append
            // duplicates. Null or empty records are skipped.
            compDefinesList.Clear();
            for (int i = 0; i < uIResPathResp.componentDataList.Length; i++)
            {
                if (!string.IsNullOrEmpty(uIResPathResp.componentDataList[i]))
                {
                    string[] fields = uIResPathResp.componentDataList[i].Split('!');
                    compDefinesList.Add(new ComponentDefine(fields));
                }
            }
        }

        public static List<ComponentDefine> FormTemplatecompDefinesList
        {
            get
            {
                // Builds a new list on each call that holds only types 1 through 499.
                return compDefinesList.FindAll(z => z.CompType < 500 && z.CompType > 0);
            }
        }

        public static string Uieditorplat
        {
            get { return ConfigUtils.uieditorplat; }
        }

        /// <summary>
        /// 适配文件所有模板界面内容
        /// </summary>
        public static List<ComponentDefine> compDefinesList = new List<ComponentDefine>();

        /// <summary>
        /// 根据组件类型查找组件数据
        /// </summary>
        /// <param name="componentType"></param>
        /// <returns></returns>
        public static ComponentDefine FindComponentDefineByType(int componentType)
        {
            // Returns the first match in record order, or null, so a later record with the same id
            // is never returned.
            return compDefinesList.Find(x => x.CompType == componentType);
        }

        public static ComponentDefine FindcompPrefabByName(string prefabName)
        {
            // prefabName must not be null, because Equals is called on it.
            return compDefinesList.Find(x => prefabName.Equals(x.compPrefab));
        }

        public static string GetPersistentDataPath()
        {
            // An unset path and an empty path both come back as null, so callers only need a null
            // test.
            if (!string.IsNullOrEmpty(persistentDataPath))
            {
                return persistentDataPath;
            }
            return null;
        }

        public static string GetResPath()
        {
            if (!string.IsNullOrEmpty(uiEditorResPath))
            {
                return uiEditorResPath;
            }
            return null;
        }

        public static string GetDorriToUitexPath()
        {
            if (!string.IsNullOrEmpty(uIEditorUitexPath))
            {
                return uIEditorUitexPath;
            }
            return null;
        }

        /// <summary>
        /// 得到图片的相对路径
        /// </summary>
        /// <param name="RootPath"></param>
        /// <param name="FullPath"></param>
        /// <returns></returns>
        public static string GetImageRelativePath(string RootPath, string FullPath)
        {
            string dir = System.IO.Path.GetFullPath(FullPath);
            if (System.IO.File.Exists(dir))
            {
                dir = dir.Replace(RootPath, "");
                return dir.Replace("\\", "/");
            }
            return null;
        }
    }
}
