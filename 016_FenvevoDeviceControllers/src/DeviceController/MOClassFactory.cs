/*
 * Keeps one registry of controller class names per type string and hands out SnmpDeviceController
 * instances through per-moid MOClassCache objects stored in moCacheTable. A caller asks the
 * singleton for a controller. The cache either reuses a pooled instance of the type's registered
 * class or builds a new one by reflection through its (String, Object) constructor. Either way the
 * instance is recorded in controllerInUse until freeController drops it. registerMOClass and
 * unregisterMOClass edit motable under a lock on the factory, and unregistering a type also clears
 * and drops every cache of that type.
 */
using System.Collections;
using System;
namespace Fenvevo.Device.Controllers.DeviceController
{
	/// <summary>
	/// Only one instance exists, because the constructor is private and the static instance field
	/// builds it once, registering the ACCOUNT and DEVICE types.
	/// </summary>
	public class MOClassFactory
	{
		public static MOClassFactory Instance { get { return instance; } }
		
		//===============================================================
		//===============================================================
		// クラス名
		// MOClassCache
		///*
		//	機能概要
		//		・Controller、Accessorの格納
	    //		 MOID（通信IPAddress）毎にキャッシュ生成。pollingは同じsocket,servisetは別ソケットで通信する。 
	    //	制約
	    //		・最大保存数
		//		   pollingで使えるPort総数より少ないなるよう注意
		//		・SmtpInfo.enableForService、enableForPollingの設定が反映された状態で作成されていること
		//*/
		private class MOClassCache
		{
			/// <summary>
			/// Gives the nested cache access to the factory's motable and controllerInUse, and to
			/// its reflection-based getController.
			/// </summary>
			private MOClassFactory enclosingInstance;
			// Controllerをクラス名毎に保持する
			private System.Collections.Hashtable controllerTable;
			// Accessorの一覧
			private System.Collections.IList accessorList;

			private void  InitBlock(MOClassFactory enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}

			// 組織名
			internal virtual String MOName
			{
				get
				{
					return moname;
				}
				set
				{
					this.moname = value;
				}
			}
			// インスタンス生成時のパラメータ
			internal virtual System.Object InitParam
			{
				get
				{
					return initparam;
				}
				set
				{
					this.initparam = value;
				}
			}
			internal virtual String MOType
			{
				get
				{
					return motype;
				}
			}
			internal virtual String MOID
			{
				get
				{
					return moid;
				}
			}
			
			/** Reference to outer class. */
			public MOClassFactory Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
			}
			
			//組織ID
			private System.String moid = null;
			//組織種別
			private System.String motype = null;
			//Subscriber、Publisher毎に保持するSessionクラス名
			private String accessorClassName = null;
			//Subscriber、Publisher毎に保持するSessionAdminクラス名
			private String controllerClassName = null;
			private System.String moname = null;
			//インスタンス生成時のパラメータ
			private System.Object initparam = null;
			// Controllerキャッシュテーブルの最大格納数
			private int maxCachedInstance = 3;
			
			
			/// <summary>
			/// The registered class names are read once here, so a later registerMOClass for this
			/// motype does not change the names an existing cache uses, and unregisterMOClass drops
			/// such caches instead. An unregistered motype leaves both names null.
			/// </summary>
			internal MOClassCache(MOClassFactory enclosingInstance, String moid, String motype)
			{
				InitBlock(enclosingInstance);
				// Keyed by class name; each value is a synchronized list used as a pool, created
				// lazily by addController.
				controllerTable = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable(1));  
				accessorList = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(new System.Collections.ArrayList()));
				
				this.moid = moid;
				this.motype = motype;
				// Controller、Accessorの実クラスの名前を保持
				System.Collections.Hashtable tmpMotypeInfo = (System.Collections.Hashtable) Enclosing_Instance.motable[motype];
				if (tmpMotypeInfo != null)
				{
					this.controllerClassName = (String) tmpMotypeInfo["controller"];
					this.accessorClassName = (String) tmpMotypeInfo["accessor"];
				}
			}
			
			//保持しているControllerを返却する
			//保持していない場合、インスタンスを新規生成して返却する
			/// <summary>
			/// Controllerの取得
			/// キャッシュに存在するインスタンスを返却する。
			/// 無ければ新規作成して返却する
			/// </summary>
			/// <returns>DeviceController</returns>
			internal virtual SnmpDeviceController takeController()
			{
				// Uses the class name captured at construction, not the current motable entry.
				return takeControllerByClassname(this.motype, this.controllerClassName);
			}
			
			internal virtual SnmpDeviceController takeController(String mot)
			{
				// Unlike the parameterless overload, this reads motable at call time, so it
				// returns null for a type that is not registered or has no "controller" entry.
				System.Collections.Hashtable tmpMotypeInfo = (System.Collections.Hashtable) Enclosing_Instance.motable[mot];
				if (tmpMotypeInfo == null)
					return null;
				
				String classname = (String) tmpMotypeInfo["controller"];
				if (classname != null)
					return takeControllerByClassname(mot, classname);
				
				return null;
			}
			
			/// <summary>
			/// クラス名指定で、Controllerを取得する
			/// キャッシュに存在するインスタンスを返却する。
			/// 無ければ新規作成して返却する
			/// </summary>
			/// <param name="className">controllerのクラス名</param>
			/// <returns>DeviceController</returns>
			private SnmpDeviceController takeControllerByClassname(String mot, System.String className)
			{
				// The pool is found by the registered class name, while addController files
				// instances under GetType().FullName, so pooled instances are reused only when the
				// two strings match.
				System.Collections.IList list = (System.Collections.IList) controllerTable[className];
				SnmpDeviceController res = null;
				
				if (list != null)
				{
					// The count check and the removal happen under the list's lock, so two callers
					// cannot both take the same pooled instance.
					lock (list.SyncRoot)
					if (list.Count != 0)
					{
						// キャッシュから取り出す
						System.Object cached = list[0];
						list.RemoveAt(0);
						res = (SnmpDeviceController) cached;
					}
				}
				// キャッシュに無ければ新規生成する
				if (res == null)
					res = this.Enclosing_Instance.getController(mot, moname, initparam);
				if (res != null)
				{
					// The in-use entry pairs the moid with this cache's hash code and is keyed by
					// the controller instance itself.
					System.Object[] tmp = new Object[]{moid, GetHashCode()};
					// 利用中のControllerを格納
					Enclosing_Instance.controllerInUse[res] = tmp;
				}
				return res;
			}
			
			/// <summary>
			/// 指定したControllerをキャッシュしているサブスクライバ情報に登録する
			/// クラス型別に管理し、maxCachedInstance件未満の場合のみキャッシュする
			/// </summary>
			/// <param name="controller"></param>
			internal virtual void  addController(SnmpDeviceController controller)
			{
				// Null is ignored. Instances are filed by runtime type name, so one cache can pool
				// controllers of several classes.
				if (controller == null)
					return ;
				
				System.String classname = controller.GetType().FullName;
				System.Collections.IList blocked = (System.Collections.IList) controllerTable[classname];
				if (blocked == null)
				{
					// UpdateSubscriberEverySecondsから当メソッドは連続で呼びださるため、同期化
					blocked = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(new System.Collections.ArrayList()));
					controllerTable[classname] = blocked;
				}
				// At most maxCachedInstance (3) instances are pooled per class name; a fourth
				// returned instance is not kept.
				if (blocked.Count < maxCachedInstance)
					blocked.Add(controller);
			}

			#region clear
			/// <summary>
			/// Holding the table's SyncRoot blocks writes through the synchronized wrapper, such as
			/// addController storing a new pool list, while every pool list is emptied and the
			/// table is dropped.
			/// </summary>
			internal virtual void  clear()
			{
				//Hashtableに登録しているListをクリアする
				//SessionAdminクラスは外部にキャッシュさせていないため、開放していく
				lock (controllerTable.SyncRoot)
				{
					System.Collections.IEnumerator enu = controllerTable.Values.GetEnumerator();
					System.Collections.IList tmpList;
					while (enu.MoveNext())
					{
						tmpList = (System.Collections.IList) enu.Current;
						tmpList.Clear();
					}
					controllerTable.Clear();
				}
				accessorList.Clear();
			}
			#endregion
		}
		
		//===============================================================
		//===============================================================
		//===============================================================
		// メンバ変数定義
		// システム内に存在する組織情報を組織IDで保持する
		private System.Collections.Hashtable motable = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());
		// キャッシュしている組織情報を組織IDで保持する
		private System.Collections.Hashtable moCacheTable = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());
		// 利用中のAccessorをハッシュとして保持する
		// key:Accessor、value：ハッシュキー、IPAddress
		private System.Collections.Hashtable accessorInUse = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());
		// 利用中のControllerをハッシュとして保持する
		// key:Controller、value：ハッシュキー、IPAddress
		private System.Collections.Hashtable controllerInUse = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());
		// オーガナイザ毎に、Validatorのキャッシュをハッシュとして保持する		
		private System.Collections.Hashtable controllerValidatorTable = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());

		/// <summary>
		/// Reusing motypeData for DEVICE after Clear is harmless, because registerMOClass stored a
		/// copy of the ACCOUNT entries rather than this table.
		/// </summary>
		private MOClassFactory()
		{
			// ACCOUNT MO登録
			System.Collections.Hashtable motypeData = new System.Collections.Hashtable(1);
			motypeData.Add("controller", "com.jalrovik.netadmin.accounting.polling.AccountController");
			this.registerMOClass("ACCOUNT", motypeData);
			
			// DEVICE MO登録
			motypeData.Clear();
			motypeData.Add("controller", "Fenvevo.Device.Controllers.DeviceController.DeviceController");
			motypeData.Add("initializer", "Fenvevo.Device.Controllers.DeviceController.DeviceInitializer");
			this.registerMOClass("DEVICE", motypeData);
		}
		
		//===============================================================
		//===============================================================
		/// <summary>
		/// CNXNAの、ORGANIZATION_TYPE_INFO相当のデータ構造を登録する
		/// </summary>
		/// <param name="motype">MO種別(ORGANIZATION_TYPE)</param>
		/// <param name="attr">属性(以下の情報を保持する)
		/// key:"controller" value:com.jalrovik.netadmin.… なクラス名
		/// </param>
		/// <returns>登録した場合はtrue、すでに登録されてる場合にはfalse</returns>
		public bool registerMOClass(System.String motype, System.Collections.Hashtable attr)
		{
			System.Collections.Hashtable motypeData;
			String key;
			System.Collections.IEnumerator keys;
			
			lock (this)
			{
				// Returns false for a null type, for null or empty attributes, or when any key is
				// already present for the type; in that last case nothing is added, so a
				// registration is all or nothing. Example: after the constructor, registering
				// DEVICE with only an "accessor" key adds it and returns true, while registering
				// DEVICE with "controller" again returns false.
				if (motype == null || attr == null || attr.Count == 0)
					return false;

				motypeData = (System.Collections.Hashtable) motable[motype];
				
				if (motypeData == null)
				{
					// A new type gets a synchronized copy of attr, so the caller may reuse or
					// clear its own table afterwards.
					motypeData = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable(attr));
					motable[motype] = motypeData;
					return true;
				}
				
				key = null;
				keys = attr.Keys.GetEnumerator();
				while (keys.MoveNext())
				{
					key = (String) keys.Current;
					if (motypeData.ContainsKey(key)) // 既に登録されています
						return false;
				}
				
				// Reached only when no key collided in the loop above.
				foreach (System.Object k in attr.Keys)
				{
					motypeData.Add(k, attr[k]);
				}
				return true;
			}
		}
		
		//===============================================================
		//===============================================================
		//===============================================================
		/// <summary>
		/// attr(motypeに紐付くcontrollerの登録値)に、包含されている値のみの紐付けを解除する
		/// </summary>
		/// <param name="motype">組織種別</param>
		/// <param name="attr">登録情報</param>
		/// <returns></returns>
		public virtual bool  unregisterMOClass(String motype, System.Collections.Hashtable attr)
		{
			System.Collections.Hashtable motypeData;
			System.String key, value;
			System.Collections.IEnumerator keys;
			MOClassCache tmpCache;
			
			lock (this)
			{
				// The check is all or nothing: every key in attr must be present with an equal
				// value, or nothing is removed and false is returned. Example: DEVICE holds
				// controller and initializer; unregistering {controller: the same name} removes
				// just that key, returns true and leaves the type registered with the initializer
				// only.
				if (motype == null || attr == null || attr.Count == 0)
					return false;
				
				motypeData = (System.Collections.Hashtable) motable[motype];
				
				if (motypeData == null || motypeData.Count == 0)
					return false;
				
				key = null;
				value = null;
				keys = attr.Keys.GetEnumerator();
				
				// 先に検証する。包含されていないものがあったら失敗
				while (keys.MoveNext())
				{
					key = (System.String) keys.Current;
					value = (String) attr[key];
					
					if (!motypeData.ContainsKey(key) || !value.Equals(motypeData[key]))
					{
						return false;
					}
				}
				keys = attr.Keys.GetEnumerator();
				while (keys.MoveNext())
				{
					key = (System.String) keys.Current;
					value = (String) attr[key];
					if (motypeData.ContainsKey(key) && value.Equals(motypeData[key]))
						motypeData.Remove(key);
				}
				
				// もし、オブジェクトキャッシュテーブルに、キャッシュされていたら、削除
				tmpCache = null;
				// The keys are copied into a new ArrayList first, because entries are removed from
				// moCacheTable inside the loop, which would invalidate an enumerator over the live
				// key collection.
				keys = new System.Collections.ArrayList(moCacheTable.Keys).GetEnumerator();
				while (keys.MoveNext())
				{
					key = (System.String) keys.Current;  // MOID
					tmpCache = (MOClassFactory.MOClassCache) moCacheTable[key];
					// Caches are matched by comparing motype against MOType.
					if (motype.Equals(tmpCache.MOType))
					{
						// Removed caches are cleared, which drops their pooled controllers;
						// controllers already handed out stay in controllerInUse.
						moCacheTable.Remove(key);
						tmpCache.clear();
					}
				}
				// なにも考えずに削除したので、キャッシュしていた分は破棄する。利用中のAccessorは後で破棄される。Controllerは未使用なので、すぐ破棄
				return true;
			}
		}
		//===============================================================
		
		/// <summary>
		/// Controllerを特定しないで、ControllerをMO種別を指定して取得する
		/// キャッシュに存在するインスタンスを返却する。
		/// 無ければ新規作成して返却する
		/// </summary>
		/// <param name="motype">MO種別</param>
		/// <returns>SnmpDeviceController</returns>
		public virtual SnmpDeviceController getControllerByType(string motype)
		{
			// The moid plays no part here: a fixed cache key is used, and the type alone picks the
			// class, read from motable at call time.
			return getMOCache("").takeController(motype);
		}
		//===============================================================
		//===============================================================
		/// <summary>
		/// 指定したMO(IPAddress)のMO種別(motype)から
		/// ControllerをMO種別を指定して取得する
		/// キャッシュに存在するインスタンスを返却する。
		/// 無ければ新規作成して返却する
		/// </summary>
		/// <param name="moid">IPAddress</param>
		/// <param name="motype">MO種別</param>
		/// <returns>SnmpDeviceController</returns>
		public virtual SnmpDeviceController getController(string moid, string motype)
		{
			// A default controller must be obtainable for moid before the motype-specific one is
			// taken from the same cache; otherwise null is returned.
			SnmpDeviceController ctrlr = getController(moid);
			
			if (ctrlr != null)
			{
				// freeController only takes the controller taken just above out of the in-use table.
				freeController(ctrlr);
				
				MOClassCache tmpMOCache = getMOCache(moid);
				if (tmpMOCache == null)
					return null;

				return tmpMOCache.takeController(motype);
			}
			else
			{
				return null;
			}			
		}
		//===============================================================
		/// <summary>
		/// IPAddress指定で、Controllerを取得する
		/// キャッシュに存在するインスタンスを返却する。
		/// 無ければ新規作成して返却する
		/// </summary>
		/// <param name="moid">IPAddress</param>
		/// <returns>SnmpDeviceController</returns>
		public virtual SnmpDeviceController getController(string moid)
		{
			// Returns null when no cache is stored for moid, including a null moid; otherwise the
			// cache's default class decides the controller.
			MOClassCache tmpMOCache = getMOCache(moid);
			
			if (tmpMOCache == null)
			{
				return null;
			}
			
			return tmpMOCache.takeController();
		}
		
		/// <summary>
		/// IPAddress指定で、Controllerを取得する
		/// パラメータvalidate=trueの場合、整合性チェックを行う
		/// キャッシュに存在するインスタンスを返却する。
		/// 無ければ新規作成して返却する
		/// </summary>
		/// <param name="moid">IPAddress</param>
		/// <param name="validate">整合性チェック(true:チェックを行う)</param>
		/// <returns>SnmpDeviceController</returns>
		public virtual SnmpDeviceController getController(string moid, bool validate)
		{
			// Both branches end in the cache's parameterless takeController; validate only chooses
			// whether the call goes through getController(moid).
			if (validate)
			{
				return getController(moid);
			}
			else
			{
				MOClassCache tmpMOCache = getMOCache(moid);
				if (tmpMOCache == null)
					return null;

				return tmpMOCache.takeController();
			}
		}
		//===============================================================
		/// <summary>
		/// Controllerのインスタンスを生成して返却する
		/// </summary>
		/// <param name="motype"></param>
		/// <param name="moname"></param>
		/// <param name="initparam"></param>
		/// <returns></returns>
		public virtual SnmpDeviceController getController(System.String motype, System.String moname, System.Object initparam)
		{
			// Always builds a new instance and never looks in a pool; the caches call this on a
			// pool miss.
			System.Collections.Hashtable motypeInfo = (System.Collections.Hashtable) motable[motype];
			SnmpDeviceController ctrlr = null;
			
			if (motypeInfo == null)
				return null;
			
			String controllerClassName = (String) motypeInfo["controller"];
			
			if (controllerClassName!= null)
			{
				// (String,Object)のコンストラクタを用い、登録したControllerを生成する
				try
				{
					// Type.GetType resolves a name without an assembly only from the calling
					// assembly and the core library, and returns null when the type is not found;
					// that null then fails at GetConstructor and lands in the catch below.
					Type controllerClass = Type.GetType(controllerClassName);
					Type[] paramTypes = new Type[]{typeof(String), typeof(Object)};
					System.Object[] constructorArgs = new Object[]{moname, initparam};
					
					// GetConstructor returns null when no public (String, Object) constructor
					// exists, and Invoke then throws into the catch. A constructor that throws, or
					// a type that is not an SnmpDeviceController, also ends in the catch, leaving
					// ctrlr null.
					System.Reflection.ConstructorInfo cons = controllerClass.GetConstructor(paramTypes);
					ctrlr = (SnmpDeviceController) cons.Invoke(constructorArgs);
					
					// クローン参照を削除
					controllerClass = null;
					paramTypes = null;
					constructorArgs = null;
				}
				catch (System.Exception)
				{
				}
				
				controllerClassName = null;
			}
			motypeInfo = null;
			return ctrlr;
		}
		//===============================================================
		/// <summary>
		/// Controllerを開放する(沼津のSDKでは、削除のみ)
		/// </summary>
		/// <param name="controller">SnmpDeviceController</param>
		public virtual void freeController(IDeviceController controller)
		{
			// Null is ignored, and removing an instance that is not in the table does nothing; no
			// pool receives the instance.
			if (controller == null)
				return ;
			controllerInUse.Remove(controller);
		}
		//===============================================================
		//===============================================================
		/// <summary>
		/// IPAddress毎のCacheを破棄する処理
		/// </summary>
		/// <param name="moid">IPAddress</param>
		public virtual void  clearMOCache(System.String moid)
		{
			// IPAddressで、オブジェクトキャッシュテーブルを取得	
			System.Object tempObj = moCacheTable[moid];
			
			// オブジェクトキャッシュテーブルから、取得したcacheを削除
			moCacheTable.Remove(moid);
			
			// モジュール内で利用するCache情報を削除をする
			MOClassFactory.MOClassCache tempCache = (MOClassFactory.MOClassCache) tempObj;
			// The entry leaves the table before its pools are emptied, so lookups after the Remove
			// no longer find it; an unknown moid yields null and returns here.
			if (tempCache == null)
				return ;
			tempCache.clear();
		}
		//===============================================================
		//===============================================================
		/// <summary>
		/// IPAddress指定で、オブジェクトキャッシュテーブルを取得する
		///　無ければ、null(オブジェクトキャッシュテーブルを新規作成しない)
		/// </summary>
		/// <param name="moid">IPAddress</param>
		/// <returns>　無ければ、null(オブジェクトキャッシュテーブルを新規作成しない)</returns>
		private MOClassCache getMOCache(System.String moid)
		{
			// A null moid returns here because the Hashtable indexer throws on a null key. Caches
			// are only looked up here, never created.
			if (moid == null)
				return null;
			
			return (MOClassCache) moCacheTable[moid];
		}
		//===============================================================

		private static readonly MOClassFactory instance = new MOClassFactory();
	}
}
