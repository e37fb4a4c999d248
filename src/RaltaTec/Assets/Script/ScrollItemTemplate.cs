/*
 * Loads a Lua data script from the scrollItemTem asset into the shared xLua environment in Awake.
 * It keeps the table the chunk returns and binds its Tem and Lis functions as delegates. ScrollTem
 * and ScrollDic call those delegates with that table as the first argument, so both depend on
 * Awake having run. ScrollItemInfo is the C# shape the Lua entries are converted into.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;
using System;
public class ScrollItemTemplate : MonoBehaviour
{
    [CSharpCallLua]
    public delegate ScrollItemInfo Tem(object o,object key);
    [CSharpCallLua]
    public delegate Dictionary<string, ScrollItemInfo> Dic(object o, object type);

    public TextAsset scrollItemTem;
    protected LuaEnv luaEnv;
    public LuaTable returnScriptEnv;
    public Tem tem;
    public Dic dic;

    private void Awake()
    {
        luaEnv = XLuaManager.Instance.GetLuaEnv();
        var luaResult = luaEnv.DoString(scrollItemTem.text, "chunk", null);
        // Only the first value returned by the chunk is kept, and it becomes null if that value is
        // not a table.
        returnScriptEnv = luaResult[0] as LuaTable;
        var s_english = returnScriptEnv.Get<Dictionary<string, ScrollItemInfo>>("english");
        tem = returnScriptEnv.Get<Tem>("Tem");
        dic = returnScriptEnv.Get<Dic>("Lis");
    }

    public ScrollItemInfo ScrollTem(string key)
    {
        return tem(returnScriptEnv,key);
    }

    public Dictionary<string, ScrollItemInfo> ScrollDic(string type)
    {
        // A new dictionary is returned, so only the numbered keys found by the loop below are
        // included.
        Dictionary<string, ScrollItemInfo> _dic = new Dictionary<string, ScrollItemInfo>();
        Dictionary<string, ScrollItemInfo> dict = dic(returnScriptEnv, type);
      
        // Keys are counted from 1 and padded to two digits, so type "Hat" checks Hat_01, then
        // Hat_02, and so on. The copy stops at the first missing number, which means Hat_04 is
        // skipped when Hat_03 is missing.
        for (int i = 1; i < int.MaxValue; i++)
        {
            if(!dict.ContainsKey(type + "_" + i.ToString().PadLeft(2, '0')))
            {
                break;
            }
            _dic[type + "_" + i.ToString().PadLeft(2, '0')] = dict[type + "_" + i.ToString().PadLeft(2, '0')];
        }

        return _dic;
    }
    
}

/// <summary>
/// Holds one item entry as read from the Lua table, with a field for each value the entry can
/// carry.
/// </summary>
public class ScrollItemInfo
{
    public string key;
    public string Type;

    public string Icon;

    public int LevelCondition;

    public string LocationAdjust;

    public string ResName;

    public float BrushScale;

    public float TextureScale;

    public bool StarTex;

    public float WeightCoefficient;

    public float Completeness;

    public bool CanDrag;

    public bool IsPaintbrush;
    
    public bool IsLocked;
    
    public bool CanGetFree;
    
    public int Costed1;

    public bool IsLocked_cn;

    public bool CanGetFree_cn;

    public int Costed;

    public bool IsGift;
    
    public bool CanMultipleChoice;

    public string EffectPoint;

    public string EffectName;

    public string EffectPointChange;

    public string EffectNameChange;

    public string IconDrag;

    public string Offset;

    public string Collision;

    public string HeadOffset;

    public string BodyIcon;

    public string BodyOffect;

    public string DesignIcon;

    public string LockType;
	
}
