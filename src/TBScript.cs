/*
 * Adds the component named in Script to this GameObject at Start, then fills its public fields
 * from the ParamsList strings, each converted to its field's type and matched by position.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class TBScript : MonoBehaviour
{
    public string Script;
    public List<string> ParamsList = new List<string>();

    private void Start()
    {
        Component script = gameObject.AddTBComponent(Script);

        if (script == null || ParamsList.Count == 0) return;

        string paramName = string.Empty;
        int index = 0;

        try
        {
            Type t = Extension.GetType(Script);
            FieldInfo[] fields = t.GetFields();
            // Field i receives ParamsList[i] in the order GetFields returns them, and extra
            // strings or extra fields are ignored. Nothing is set if the component was not added
            // or the list is empty.
            for (; index < fields.Length && index < ParamsList.Count; index++)
            {
                FieldInfo fieldInfo = fields[index];
                paramName = fieldInfo.Name;
                fieldInfo.SetValue(script, Common.ConvertObject(ParamsList[index], fieldInfo.FieldType));
            }
        }
        catch (Exception e)
        {
            // The log names the prefab, index, value and field, and the rethrow lets the failure
            // propagate.
            Debug.LogError("脚本添加失败, 参数设置错误, 看预设" + name + "第 " + index + "个参数, 参数值:" + ParamsList[index] + ", 字段名称: " + paramName + ":" + e);
            throw;
        }


    }

}
