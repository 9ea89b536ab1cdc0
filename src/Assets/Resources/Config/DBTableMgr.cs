/*
 * Loads game configuration tables from XML text assets into per-table dictionaries keyed by
 * integer id, and hands out row objects by id. DBTableMgr is a lazily created singleton that holds
 * one dictionary per table; the first read of a table's property parses the asset through
 * ParseTable. ParseTable derives the asset name from a DBTableName constant, selects the row
 * elements, and writes each child element's text into a fresh row object through that object's
 * string indexer. The row classes (DBItemVO, DBNotifyVO, DBSoundVO here, others elsewhere) turn
 * each column name into a typed field.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Xml;
namespace Assets.Resources.Config {
/// <summary>
/// One row of the Item table; each public field is named exactly like an XML column, because
/// ParseTable fills it by element name.
/// </summary>
public class DBItemVO : VoBase
{
	/// <summary>
	/// 编号 
	/// </summary>	
	public int qid;
	/// <summary>
	/// 名称 
	/// </summary>	
	public string qname;
	/// <summary>
	/// 图片名 
	/// </summary>	
	public string qIcon;
	/// <summary>
	/// 底图（资源） 
	/// </summary>	
	public string qBiankuang;
	/// <summary>
	/// 评分 
	/// </summary>	
	public string qPingFen;
	/// <summary>
	/// 描述 
	/// </summary>	
	public string qText;
	/// <summary>
	/// 稀有度 
	/// </summary>	
	public int qRank;
	/// <summary>
	/// 所在背包类型 
	/// </summary>	
	public int qTab;
	/// <summary>
	/// 物品类型 
	/// </summary>	
	public int qType;
	/// <summary>
	/// 物品详情图 
	/// </summary>	
	public string qPicture;
	/// <summary>
	/// 物品对应状态效果(预留） 
	/// </summary>	
	public string qeffect1;
	/// <summary>
	/// 物品功能效果 
	/// </summary>	
	public string qeffect2;
	/// <summary>
	/// 同类物品 
	/// </summary>	
	public int qSubset1;
	/// <summary>
	/// 同类物品 
	/// </summary>	
	public int qSubset2;
	/// <summary>
	/// 同类物品 
	/// </summary>	
	public int qSubset3;
	/// <summary>
	/// 皮肤绑定接口 
	/// </summary>	
	public string qPreset;


	
	
	/// <summary>
	/// The parameterless constructor satisfies the new() constraint that ParseTable uses to create
	/// each row.
	/// </summary>
	public DBItemVO(){}
	
	
	/// <summary>
	/// Maps a column name to its field, so ParseTable can fill any row type without knowing its
	/// fields; names are matched case-sensitively.
	/// </summary>
	public override object this[ string s ] {
		get {			
			
			switch( s ) {
			case "qid" : return qid; 
			case "qname" : return qname; 
			case "qIcon" : return qIcon; 
			case "qBiankuang" : return qBiankuang; 
			case "qPingFen" : return qPingFen; 
			case "qText" : return qText; 
			case "qRank" : return qRank; 
			case "qTab" : return qTab; 
			case "qType" : return qType; 
			case "qPicture" : return qPicture; 
			case "qeffect1" : return qeffect1; 
			case "qeffect2" : return qeffect2; 
			case "qSubset1" : return qSubset1; 
			case "qSubset2" : return qSubset2; 
			case "qSubset3" : return qSubset3; 
			case "qPreset" : return qPreset; 
				}
			// An unknown name returns null from the getter, while the setter below throws for the
			// same name.
			return null;
		}
		set{
			// Values arrive as raw InnerText strings, for example "1001" becomes qid 1001. An
			// empty cell in an int column makes Convert.ToInt32 throw a FormatException and aborts
			// the table load.
			switch( s ) {
			case "qid" : qid = Convert.ToInt32( value ); break;
			case "qname" : qname = Convert.ToString( value ); break;
			case "qIcon" : qIcon = Convert.ToString( value ); break;
			case "qBiankuang" : qBiankuang = Convert.ToString( value ); break;
			case "qPingFen" : qPingFen = Convert.ToString( value ); break;
			case "qText" : qText = Convert.ToString( value ); break;
			case "qRank" : qRank = Convert.ToInt32( value ); break;
			case "qTab" : qTab = Convert.ToInt32( value ); break;
			case "qType" : qType = Convert.ToInt32( value ); break;
			case "qPicture" : qPicture = Convert.ToString( value ); break;
			case "qeffect1" : qeffect1 = Convert.ToString( value ); break;
			case "qeffect2" : qeffect2 = Convert.ToString( value ); break;
			case "qSubset1" : qSubset1 = Convert.ToInt32( value ); break;
			case "qSubset2" : qSubset2 = Convert.ToInt32( value ); break;
			case "qSubset3" : qSubset3 = Convert.ToInt32( value ); break;
			case "qPreset" : qPreset = Convert.ToString( value ); break;
				// Every child element of a row must match one of the names above, or the whole
				// parse stops here.
				default:throw new Exception("类型设计错误" + this);
			}
		}
	}
	
}
/// <summary>
/// One row of the Notify table. qid is stored as a string, but ParseTable still reads the first
/// column as the int dictionary key, so that text must be numeric.
/// </summary>
public class DBNotifyVO : VoBase
{
	/// <summary>
	/// id 
	/// </summary>	
	public string qid;
	/// <summary>
	/// 弹出类型 
	/// </summary>	
	public string qtype;
	/// <summary>
	/// 弹窗内容 
	/// </summary>	
	public string qcontent;
	/// <summary>
	/// 弹出时间 
	/// </summary>	
	public int qdisplay;


	
	
	public DBNotifyVO(){}
	
	
	public override object this[ string s ] {
		get {			
			
			switch( s ) {
			case "qid" : return qid; 
			case "qtype" : return qtype; 
			case "qcontent" : return qcontent; 
			case "qdisplay" : return qdisplay; 
				}
			return null;
		}
		set{
			switch( s ) {
			case "qid" : qid = Convert.ToString( value ); break;
			case "qtype" : qtype = Convert.ToString( value ); break;
			case "qcontent" : qcontent = Convert.ToString( value ); break;
			case "qdisplay" : qdisplay = Convert.ToInt32( value ); break;
				default:throw new Exception("类型设计错误" + this);
			}
		}
	}
	
}
/// <summary>
/// One row of the Sound table. Unlike the other row types, it has a float column, qsoundtime.
/// </summary>
public class DBSoundVO : VoBase
{
	/// <summary>
	/// id 
	/// </summary>	
	public int qid;
	/// <summary>
	/// 描述 
	/// </summary>	
	public string qname;
	/// <summary>
	/// 目录 
	/// </summary>	
	public string qziyuan;
	/// <summary>
	/// 是否循环播放 
	/// </summary>	
	public int qloop;
	/// <summary>
	/// 是否及时终止0为否 1为是 
	/// </summary>	
	public float qsoundtime;


	
	
	public DBSoundVO(){}
	
	
	public override object this[ string s ] {
		get {			
			
			switch( s ) {
			case "qid" : return qid; 
			case "qname" : return qname; 
			case "qziyuan" : return qziyuan; 
			case "qloop" : return qloop; 
			case "qsoundtime" : return qsoundtime; 
				}
			return null;
		}
		set{
			switch( s ) {
			case "qid" : qid = Convert.ToInt32( value ); break;
			case "qname" : qname = Convert.ToString( value ); break;
			case "qziyuan" : qziyuan = Convert.ToString( value ); break;
			case "qloop" : qloop = Convert.ToInt32( value ); break;
			// The XML writes a dot for the decimal separator whatever the device's culture.
			case "qsoundtime" : qsoundtime = Convert.ToSingle( value, System.Globalization.CultureInfo.InvariantCulture ); break;
				default:throw new Exception("类型设计错误" + this);
			}
		}
	}
	
}
/// <summary>
/// The singleton that owns every table cache. Callers go through Ins, then either a ...VODic
/// property or a Get...VObyKey method.
/// </summary>
internal class DBTableMgr
{
	/// <summary>
	/// Created on the first read of Ins and kept for the rest of the run.
	/// </summary>
	private static DBTableMgr _ins;
	
	/// <summary>
	/// The backing caches, one per table, all empty until their table is first read.
	/// </summary>
	private Dictionary<int,DBUiVO> _DBUiVODic ;
	
	private Dictionary<int,DBChongzhiVO> _DBChongzhiVODic ;
	
	private Dictionary<int,DBBall1v1VO> _DBBall1v1VODic ;
	
	private Dictionary<int,DBScratchrewardVO> _DBScratchrewardVODic ;
	
	private Dictionary<int,DBScratchVO> _DBScratchVODic ;
	
	private Dictionary<int,DBShangchengVO> _DBShangchengVODic ;
	
	private Dictionary<int,DBLucky28VO> _DBLucky28VODic ;
	
	private Dictionary<int,DBGlobalintVO> _DBGlobalintVODic ;
	
	private Dictionary<int,DBPlayernameVO> _DBPlayernameVODic ;
	
	private Dictionary<int,DBPlayericonVO> _DBPlayericonVODic ;
	
	private Dictionary<int,DBItemVO> _DBItemVODic ;
	
	private Dictionary<int,DBNotifyVO> _DBNotifyVODic ;
	
	private Dictionary<int,DBSoundVO> _DBSoundVODic ;
	
	/// <summary>
	/// The private constructor leaves Ins as the only way to reach the caches.
	/// </summary>
	public static DBTableMgr Ins
	{
   		  get{   		 
   		  	if (_ins == null) 
			{
                _ins = new DBTableMgr();
            }
            return _ins;  
   		  }
   	}
   	
	
	/// <summary>
	/// Assigns through the property setters, not the getters, so building the manager loads no XML.
	/// </summary>
	private DBTableMgr() 
	{
		DBUiVODic = new Dictionary< int, DBUiVO >();
		
		DBChongzhiVODic = new Dictionary< int, DBChongzhiVO >();
		
		DBBall1v1VODic = new Dictionary< int, DBBall1v1VO >();
		
		DBScratchrewardVODic = new Dictionary< int, DBScratchrewardVO >();
		
		DBScratchVODic = new Dictionary< int, DBScratchVO >();
		
		DBShangchengVODic = new Dictionary< int, DBShangchengVO >();
		
		DBLucky28VODic = new Dictionary< int, DBLucky28VO >();
		
		DBGlobalintVODic = new Dictionary< int, DBGlobalintVO >();
		
		DBPlayernameVODic = new Dictionary< int, DBPlayernameVO >();
		
		DBPlayericonVODic = new Dictionary< int, DBPlayericonVO >();
		
		DBItemVODic = new Dictionary< int, DBItemVO >();
		
		DBNotifyVODic = new Dictionary< int, DBNotifyVO >();
		
		DBSoundVODic = new Dictionary< int, DBSoundVO >();
		
	}
	
	/// <summary>
	/// Every table property follows this pattern. An empty cache triggers a parse, so a table loads
	/// once if it yields rows; if it yields none, each read parses again. The setter swaps in
	/// another dictionary, and a null value makes the next get throw on Count.
	/// </summary>
	public  Dictionary< int, DBUiVO > DBUiVODic
	{ 
		get
		{
			if ( _DBUiVODic.Count <= 0 )
			{
				ParseTable< DBUiVO >( _DBUiVODic,DBTableName.Ui ) ;
			}
			
			return _DBUiVODic;
		}
		set
		{
			_DBUiVODic = value;
		}
	}
	
	public  Dictionary< int, DBChongzhiVO > DBChongzhiVODic
	{ 
		get
		{
			if ( _DBChongzhiVODic.Count <= 0 )
			{
				ParseTable< DBChongzhiVO >( _DBChongzhiVODic,DBTableName.Chongzhi ) ;
			}
			
			return _DBChongzhiVODic;
		}
		set
		{
			_DBChongzhiVODic = value;
		}
	}
	
	public  Dictionary< int, DBBall1v1VO > DBBall1v1VODic
	{ 
		get
		{
			if ( _DBBall1v1VODic.Count <= 0 )
			{
				ParseTable< DBBall1v1VO >( _DBBall1v1VODic,DBTableName.Ball1v1 ) ;
			}
			
			return _DBBall1v1VODic;
		}
		set
		{
			_DBBall1v1VODic = value;
		}
	}
	
	public  Dictionary< int, DBScratchrewardVO > DBScratchrewardVODic
	{ 
		get
		{
			if ( _DBScratchrewardVODic.Count <= 0 )
			{
				ParseTable< DBScratchrewardVO >( _DBScratchrewardVODic,DBTableName.Scratchreward ) ;
			}
			
			return _DBScratchrewardVODic;
		}
		set
		{
			_DBScratchrewardVODic = value;
		}
	}
	
	public  Dictionary< int, DBScratchVO > DBScratchVODic
	{ 
		get
		{
			if ( _DBScratchVODic.Count <= 0 )
			{
				ParseTable< DBScratchVO >( _DBScratchVODic,DBTableName.Scratch ) ;
			}
			
			return _DBScratchVODic;
		}
		set
		{
			_DBScratchVODic = value;
		}
	}
	
	public  Dictionary< int, DBShangchengVO > DBShangchengVODic
	{ 
		get
		{
			if ( _DBShangchengVODic.Count <= 0 )
			{
				ParseTable< DBShangchengVO >( _DBShangchengVODic,DBTableName.Shangcheng ) ;
			}
			
			return _DBShangchengVODic;
		}
		set
		{
			_DBShangchengVODic = value;
		}
	}
	
	public  Dictionary< int, DBLucky28VO > DBLucky28VODic
	{ 
		get
		{
			if ( _DBLucky28VODic.Count <= 0 )
			{
				ParseTable< DBLucky28VO >( _DBLucky28VODic,DBTableName.Lucky28 ) ;
			}
			
			return _DBLucky28VODic;
		}
		set
		{
			_DBLucky28VODic = value;
		}
	}
	
	public  Dictionary< int, DBGlobalintVO > DBGlobalintVODic
	{ 
		get
		{
			if ( _DBGlobalintVODic.Count <= 0 )
			{
				ParseTable< DBGlobalintVO >( _DBGlobalintVODic,DBTableName.Globalint ) ;
			}
			
			return _DBGlobalintVODic;
		}
		set
		{
			_DBGlobalintVODic = value;
		}
	}
	
	public  Dictionary< int, DBPlayernameVO > DBPlayernameVODic
	{ 
		get
		{
			if ( _DBPlayernameVODic.Count <= 0 )
			{
				ParseTable< DBPlayernameVO >( _DBPlayernameVODic,DBTableName.Playername ) ;
			}
			
			return _DBPlayernameVODic;
		}
		set
		{
			_DBPlayernameVODic = value;
		}
	}
	
	public  Dictionary< int, DBPlayericonVO > DBPlayericonVODic
	{ 
		get
		{
			if ( _DBPlayericonVODic.Count <= 0 )
			{
				ParseTable< DBPlayericonVO >( _DBPlayericonVODic,DBTableName.Playericon ) ;
			}
			
			return _DBPlayericonVODic;
		}
		set
		{
			_DBPlayericonVODic = value;
		}
	}
	
	/// <summary>
	/// Reading this property the first time loads the Config/Item asset.
	/// </summary>
	public  Dictionary< int, DBItemVO > DBItemVODic
	{ 
		get
		{
			if ( _DBItemVODic.Count <= 0 )
			{
				ParseTable< DBItemVO >( _DBItemVODic,DBTableName.Item ) ;
			}
			
			return _DBItemVODic;
		}
		set
		{
			_DBItemVODic = value;
		}
	}
	
	public  Dictionary< int, DBNotifyVO > DBNotifyVODic
	{ 
		get
		{
			if ( _DBNotifyVODic.Count <= 0 )
			{
				ParseTable< DBNotifyVO >( _DBNotifyVODic,DBTableName.Notify ) ;
			}
			
			return _DBNotifyVODic;
		}
		set
		{
			_DBNotifyVODic = value;
		}
	}
	
	/// <summary>
	/// Reading this property the first time loads the Config/Sound asset.
	/// </summary>
	public  Dictionary< int, DBSoundVO > DBSoundVODic
	{ 
		get
		{
			if ( _DBSoundVODic.Count <= 0 )
			{
				ParseTable< DBSoundVO >( _DBSoundVODic,DBTableName.Sound ) ;
			}
			
			return _DBSoundVODic;
		}
		set
		{
			_DBSoundVODic = value;
		}
	}
	
	
	/// <summary>
	/// Every Get...VObyKey method follows this pattern. Reading DBUiVODic already parses an empty
	/// table, so the explicit ParseTable only runs when that first parse produced no rows.
	/// </summary>
	public DBUiVO GetDBUiVObyKey( int key ) 
	{		
		if ( DBUiVODic.Count <= 0 )
		{
			ParseTable< DBUiVO >( DBUiVODic,DBTableName.Ui ) ;
			
			// Still empty after two attempts means the asset has no rows, so an exception is
			// thrown instead of an empty result.
			if ( DBUiVODic.Count <= 0 )
			{
				throw new Exception( "DBUiVODic加载解析失败" );
			}
		}
	
		// A missing id throws rather than returning null, so callers that expect absent ids must
		// check the dictionary themselves.
		if( !DBUiVODic.ContainsKey( key ) ) 
		{
			throw new Exception( "id为" + key + "数据不存在" );
		}
		
		return	DBUiVODic[ key ];
	}
	public DBChongzhiVO GetDBChongzhiVObyKey( int key ) 
	{		
		if ( DBChongzhiVODic.Count <= 0 )
		{
			ParseTable< DBChongzhiVO >( DBChongzhiVODic,DBTableName.Chongzhi ) ;
			
			if ( DBChongzhiVODic.Count <= 0 )
			{
				throw new Exception( "DBChongzhiVODic加载解析失败" );
			}
		}
	
		if( !DBChongzhiVODic.ContainsKey( key ) ) 
		{
			throw new Exception( "id为" + key + "数据不存在" );
		}
		
		return	DBChongzhiVODic[ key ];
	}
	public DBBall1v1VO GetDBBall1v1VObyKey( int key ) 
	{		
		if ( DBBall1v1VODic.Count <= 0 )
		{
			ParseTable< DBBall1v1VO >( DBBall1v1VODic,DBTableName.Ball1v1 ) ;
			
			if ( DBBall1v1VODic.Count <= 0 )
			{
				throw new Exception( "DBBall1v1VODic加载解析失败" );
			}
		}
	
		if( !DBBall1v1VODic.ContainsKey( key ) ) 
		{
			throw new Exception( "id为" + key + "数据不存在" );
		}
		
		return	DBBall1v1VODic[ key ];
	}
	public DBScratchrewardVO GetDBScratchrewardVObyKey( int key ) 
	{		
		if ( DBScratchrewardVODic.Count <= 0 )
		{
			ParseTable< DBScratchrewardVO >( DBScratchrewardVODic,DBTableName.Scratchreward ) ;
			
			if ( DBScratchrewardVODic.Count <= 0 )
			{
				throw new Exception( "DBScratchrewardVODic加载解析失败" );
			}
		}
	
		if( !DBScratchrewardVODic.ContainsKey( key ) ) 
		{
			throw new Exception( "id为" + key + "数据不存在" );
		}
		
		return	DBScratchrewardVODic[ key ];
	}
	public DBScratchVO GetDBScratchVObyKey( int key ) 
	{		
		if ( DBScratchVODic.Count <= 0 )
		{
			ParseTable< DBScratchVO >( DBScratchVODic,DBTableName.Scratch ) ;
			
			if ( DBScratchVODic.Count <= 0 )
			{
				throw new Exception( "DBScratchVODic加载解析失败" );
			}
		}
	
		if( !DBScratchVODic.ContainsKey( key ) ) 
		{
			throw new Exception( "id为" + key + "数据不存在" );
		}
		
		return	DBScratchVODic[ key ];
	}
	public DBShangchengVO GetDBShangchengVObyKey( int key ) 
	{		
		if ( DBShangchengVODic.Count <= 0 )
		{
			ParseTable< DBShangchengVO >( DBShangchengVODic,DBTableName.Shangcheng ) ;
			
			if ( DBShangchengVODic.Count <= 0 )
			{
				throw new Exception( "DBShangchengVODic加载解析失败" );
			}
		}
	
		if( !DBShangchengVODic.ContainsKey( key ) ) 
		{
			throw new Exception( "id为" + key + "数据不存在" );
		}
		
		return	DBShangchengVODic[ key ];
	}
	public DBLucky28VO GetDBLucky28VObyKey( int key ) 
	{		
		if ( DBLucky28VODic.Count <= 0 )
		{
			ParseTable< DBLucky28VO >( DBLucky28VODic,DBTableName.Lucky28 ) ;
			
			if ( DBLucky28VODic.Count <= 0 )
			{
				throw new Exception( "DBLucky28VODic加载解析失败" );
			}
		}
	
		if( !DBLucky28VODic.ContainsKey( key ) ) 
		{
			throw new Exception( "id为" + key + "数据不存在" );
		}
		
		return	DBLucky28VODic[ key ];
	}
	public DBGlobalintVO GetDBGlobalintVObyKey( int key ) 
	{		
		if ( DBGlobalintVODic.Count <= 0 )
		{
			ParseTable< DBGlobalintVO >( DBGlobalintVODic,DBTableName.Globalint ) ;
			
			if ( DBGlobalintVODic.Count <= 0 )
			{
				throw new Exception( "DBGlobalintVODic加载解析失败" );
			}
		}
	
		if( !DBGlobalintVODic.ContainsKey( key ) ) 
		{
			throw new Exception( "id为" + key + "数据不存在" );
		}
		
		return	DBGlobalintVODic[ key ];
	}
	public DBPlayernameVO GetDBPlayernameVObyKey( int key ) 
	{		
		if ( DBPlayernameVODic.Count <= 0 )
		{
			ParseTable< DBPlayernameVO >( DBPlayernameVODic,DBTableName.Playername ) ;
			
			if ( DBPlayernameVODic.Count <= 0 )
			{
				throw new Exception( "DBPlayernameVODic加载解析失败" );
			}
		}
	
		if( !DBPlayernameVODic.ContainsKey( key ) ) 
		{
			throw new Exception( "id为" + key + "数据不存在" );
		}
		
		return	DBPlayernameVODic[ key ];
	}
	public DBPlayericonVO GetDBPlayericonVObyKey( int key ) 
	{		
		if ( DBPlayericonVODic.Count <= 0 )
		{
			ParseTable< DBPlayericonVO >( DBPlayericonVODic,DBTableName.Playericon ) ;
			
			if ( DBPlayericonVODic.Count <= 0 )
			{
				throw new Exception( "DBPlayericonVODic加载解析失败" );
			}
		}
	
		if( !DBPlayericonVODic.ContainsKey( key ) ) 
		{
			throw new Exception( "id为" + key + "数据不存在" );
		}
		
		return	DBPlayericonVODic[ key ];
	}
	/// <summary>
	/// The same flow for items: GetDBItemVObyKey(1001) returns the row whose first column held
	/// 1001, or throws.
	/// </summary>
	public DBItemVO GetDBItemVObyKey( int key ) 
	{		
		if ( DBItemVODic.Count <= 0 )
		{
			ParseTable< DBItemVO >( DBItemVODic,DBTableName.Item ) ;
			
			if ( DBItemVODic.Count <= 0 )
			{
				throw new Exception( "DBItemVODic加载解析失败" );
			}
		}
	
		if( !DBItemVODic.ContainsKey( key ) ) 
		{
			throw new Exception( "id为" + key + "数据不存在" );
		}
		
		return	DBItemVODic[ key ];
	}
	public DBNotifyVO GetDBNotifyVObyKey( int key ) 
	{		
		if ( DBNotifyVODic.Count <= 0 )
		{
			ParseTable< DBNotifyVO >( DBNotifyVODic,DBTableName.Notify ) ;
			
			if ( DBNotifyVODic.Count <= 0 )
			{
				throw new Exception( "DBNotifyVODic加载解析失败" );
			}
		}
	
		if( !DBNotifyVODic.ContainsKey( key ) ) 
		{
			throw new Exception( "id为" + key + "数据不存在" );
		}
		
		return	DBNotifyVODic[ key ];
	}
	/// <summary>
	/// The same flow for sounds, keyed by the int qid column.
	/// </summary>
	public DBSoundVO GetDBSoundVObyKey( int key ) 
	{		
		if ( DBSoundVODic.Count <= 0 )
		{
			ParseTable< DBSoundVO >( DBSoundVODic,DBTableName.Sound ) ;
			
			if ( DBSoundVODic.Count <= 0 )
			{
				throw new Exception( "DBSoundVODic加载解析失败" );
			}
		}
	
		if( !DBSoundVODic.ContainsKey( key ) ) 
		{
			throw new Exception( "id为" + key + "数据不存在" );
		}
		
		return	DBSoundVODic[ key ];
	}
	
	
	
	/// <summary>
	/// Reads the XML text asset Config/&lt;name&gt; from Resources and returns its NewDataSet root
	/// element.
	/// </summary>
	private XmlNode DataSetToEntity( string name )
	{
		var data = UnityEngine.Resources.Load( "Config/" + name );
			
		// A missing asset throws here, before any XML parsing.
		if ( data == null )
		{
			throw new Exception( "config/" + name + "加载失败" );
		}

		XmlDocument doc = new XmlDocument();
			
		// For a TextAsset, ToString yields the file's text, which LoadXml then parses; malformed
		// XML throws from LoadXml.
		doc.LoadXml( data.ToString() );
			
		// Returns null if the document has no NewDataSet root; ParseTable turns that into an
		// exception.
		return doc.SelectSingleNode( "NewDataSet" );
    }
   
	/// <summary>
	/// Fills xmlDic with one T per row element named name, keyed by the integer text of each row's
	/// first child element.
	/// </summary>
	private void ParseTable< T >( Dictionary< int, T > xmlDic, string name  ) where T : VoBase,new()
	{
		// Strips the two-letter prefix and the two-letter suffix: "DBSoundVO" (length 9) gives
		// Substring(2, 5), which is "Sound", so the asset loaded is Config/Sound.
		string classname = name.Substring( 2, name.Length - 4 );

		XmlNode xmlObj = DataSetToEntity(  classname );

		if ( xmlObj == null )
		{
			throw new Exception( classname +  "加载失败" );
		}

		// Rows are the elements under NewDataSet whose tag equals the full type name, for example
		// DBSoundVO; other elements are ignored.
		XmlNodeList nodeList = xmlObj.SelectNodes( name );


		int nodeListCount = nodeList.Count;

		int key = 0;

		for ( int i = 0; i < nodeListCount; i++)
		{
			int childCount = nodeList[i].ChildNodes.Count;

			XmlNodeList chilNodeList = nodeList[i].ChildNodes;

			T obj = new T();

			// The key always comes from the first child, whatever its name, so column order
			// matters: <qid>7</qid> first gives key 7. A row with no child elements throws here.
			key = Convert.ToInt32(chilNodeList[0].InnerText);
			
			// Copies every column through the indexer, so a column the row type does not know
			// throws.
			for ( int j = 0; j < childCount; j++ )				
			{
				XmlNode childNode = chilNodeList[j];

				string propertyName = childNode.Name;

				obj[propertyName] = childNode.InnerText;

			}
			// A repeated key aborts the load. The rows added before it stay in the dictionary.
			if ( xmlDic.ContainsKey( key ) )
			{
				throw new Exception( "技能表缓存key重复:" + key );
			}
			
			// A row is added only after all its columns convert. A failure mid-table leaves a
			// partial cache whose Count is above zero, so later reads do not parse again.
			xmlDic.Add(key, obj);
		}

	}

	


	
}
/// <summary>
/// Table identifiers. Each constant is both the XML row tag and, after ParseTable strips "DB" and
/// "VO", the asset name under Config.
/// </summary>
public class DBTableName
{
	public const string Ui= "DBUiVO";
	
	public const string Chongzhi= "DBChongzhiVO";
	
	public const string Ball1v1= "DBBall1v1VO";
	
	public const string Scratchreward= "DBScratchrewardVO";
	
	public const string Scratch= "DBScratchVO";
	
	public const string Shangcheng= "DBShangchengVO";
	
	public const string Lucky28= "DBLucky28VO";
	
	public const string Globalint= "DBGlobalintVO";
	
	public const string Playername= "DBPlayernameVO";
	
	public const string Playericon= "DBPlayericonVO";
	
	public const string Item= "DBItemVO";
	
	public const string Notify= "DBNotifyVO";
	
	public const string Sound= "DBSoundVO";
}
}
