using UnityEngine;
using System;


public class Common
{





    /// <summary>
    /// 根据属性类型获取正确的类型
    /// </summary>
    /// <param name="obj">待装换的对象</param>
    /// <param name="type">属性类型</param>
    /// <returns></returns>
    public static object ConvertObject(object obj, Type type)
    {

        if (type == null) return obj;

        if (obj == null) return type.IsValueType ? Activator.CreateInstance(type) : null;

        Type underType = Nullable.GetUnderlyingType(type);

        if (type.IsAssignableFrom(obj.GetType()))
        {

            return obj;

        }

        else if ((underType ?? type).IsEnum)

        {

            if (underType != null && string.IsNullOrEmpty(obj.ToString()))

                return null;

            else

                return Enum.Parse(underType ?? type, obj.ToString());
        }

        else if (typeof(IConvertible).IsAssignableFrom(underType ?? type))

        {

            try
            {

                return Convert.ChangeType(obj, underType ?? type, null);

            }

            catch
            {

                return underType == null ? Activator.CreateInstance(type) : null;

            }
        }

        else
        {

            System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(type);

            if (converter.CanConvertFrom(obj.GetType()))

                return converter.ConvertFrom(obj);

            System.Reflection.ConstructorInfo cInfo = type.GetConstructor(Type.EmptyTypes);

            if (cInfo != null)
            {

                object retoObj = cInfo.Invoke(null);

                System.Reflection.PropertyInfo[] propertys = type.GetProperties();

                Type oldType = obj.GetType();

                foreach (System.Reflection.PropertyInfo p in propertys)
                {

                    System.Reflection.PropertyInfo get_pi = oldType.GetProperty(p.Name);

                    if (p.CanWrite && get_pi != null && get_pi.CanRead)
                    {

                        p.SetValue(retoObj, ConvertObject(get_pi.GetValue(obj, null), p.PropertyType), null);

                    }
                }

                return retoObj;
            }
            else { return obj; }
        }
    }

    #region 外应Plugin名称
    /// <summary>
    /// 小米SDKPlugin
    /// </summary>
    public const int XiaoMiSDKPID = 1;

    public const string XiaoMiSDKLoginType = "SDKLogin";
    public const string XiaoMiSDKResultType = "Login";
    public const string ResultReport = "Report";
    #endregion

    #region 支付充值
    public const string RechargeSuccess = "RechargeSuccess";
    public const string RechargeFaild = "RechargeFaild";
    public const string Rechargeing = "Rechargeing";

    #endregion

    public readonly static string PathURL =
#if UNITY_ANDROID
        "jar:file://" + Application.dataPath + "!/assets/";
#elif UNITY_IPHONE
        Application.dataPath + "/Raw/";
#else
        string.Empty;
#endif

    public enum SDKName
    {
        XiaoMi,
    }

    public enum RequestType
    {
        Login,
    }

    public const string ResultStatusSuccess = "succeed";
    public const string ResultStatusNoSuccess = "noSucceed";
    public const string ResultStatusCancel = "cancel";
    public const string ResultStatusLoading = "loading";
    public const string ResultStatusDefault = "default";


    public const string SDKCall = "Call";
    public const string SDKOperateTypeLogin = "Login";
    public const string SDKOperateTypeSearchType = "SearchType";
    public const string SDKOperateTypeRechargeType = "RechargeType";
    public const string SDKOperateTypeChangeTopic = "ChangeTopic";
    public const string SDKOperateTypeLoginResult = "LoginResult";
    public const string SDKOperateTypeLevelUpResult = "LevelUpResult";
    public const string SDKOperateTypeLevelCredit = "Credit";


    public const string SlipSign = "_";
    public delegate bool searchFunction<T>(T t, object[] param);

  
}
