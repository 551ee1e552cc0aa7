/*
 * Totals a memory size over SNMP. It reads the device location and device type columns, keeps the
 * rows whose location is one of the configured locations and whose type equals the configured
 * type, then reads the third key for each kept row and adds the values up. GetProperty drives the
 * sequence. SendMessage stores each reply in cxDataArray at the same slot as its key, and
 * GetMemories and the summing loop read those slots back, so the location and type requests must
 * both succeed before filtering. Any error stops the sequence at once, and no matching row gives
 * -1.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// 容量を取得する
	/// </summary>
	public class AnyMemorySizeOp : OperatorImpl
	{
		//デバイス位置
		private const int INDEX_DEVICELOCATION = 0;

		//デバイスタイプ
		private const int INDEX_DEVICETYPE = 1;

		//デバイスサイズ
		private const int INDEX_DEVICESIZE = 2;

		//Index値を送る時に使用する
		private const int hrDeviceIndex = 1;

		//サポートされているデバイス位置
		private readonly int[] MEMORY_LOCATION;

		//SupportedサポートされてるデバイスType
		private readonly int MEMORY_TYPE;

		//SNMP用のKey
		private readonly String[] keys = null;

		//Array of device object
		private ContextData[] cxDataArray = null;

		/// <summary>
		/// AnyMemorySizeの設定をする
		/// </summary>
		/// <param name="propID">プロパティID</param>
		/// <param name="key">キー</param>
		/// <param name="memoryLocation">デバイス位置</param>
		/// <param name="memoryType">デバイスタイプ</param>
		public AnyMemorySizeOp(int propID, String key, int[] memoryLocation, int memoryType)
			: base()
		{
			// The array is kept as passed, not copied, so later changes by the caller affect which
			// locations match.
			MEMORY_LOCATION = memoryLocation;
			MEMORY_TYPE = memoryType;
			this.propID = propID;
			// Key order must match INDEX_DEVICELOCATION, INDEX_DEVICETYPE and INDEX_DEVICESIZE (0,
			// 1, 2), since SendMessage picks the key and the reply slot by the same number.
			keys = new String[]{
                            "kcprtMemoryDeviceLocation",
                            "kcprtMemoryDeviceType",
                            key
                    };
		}

		/// <summary>
		/// Adaptorの種類を設定
		/// </summary>
		/// <returns>SNMPのAdaptorを返す</returns>
		public override string[] GetAdaptorType()
		{
			return new string[] { "Snmp" };
		}

		/// <summary>
		/// Deviceコントローラーの各プロパティデータを取得
		/// </summary>
		/// <param name="idparam">idparam（検索クエリ）</param>
		/// <returns>GetPropertyの結果</returns>
		public override RequestResult GetProperty(Object idparam)
		{
			// An invalid operator yields null rather than an ErrorResult.
			if (!IsValid()) return null;

			//チェック用配列
			cxDataArray = new ContextData[keys.Length];

			//１つ目のメッセージ送信(機器の位置)
			RequestResult reqRes = SendMessage(INDEX_DEVICELOCATION, (Hashtable)idparam, target, null);
			if (reqRes != null) return reqRes;

			//２つめのメッセージ送信(機器の種類)
			reqRes = SendMessage(INDEX_DEVICETYPE, (Hashtable)idparam, target, null);
			if (reqRes != null) return reqRes;

			//対象のデバイスを検索する。存在しない場合は-1を返す
			int[] devices = GetMemories();

			// -1 separates "no matching device" from matching devices whose sizes add up to 0.
			if (devices.Length == 0)
			{
				return new RequestResult(-1);
			}
			int memorySize = 0;


			//再度配列に全てあるデバイスを検査
			for (int c = 0; c < devices.Length; c++)
			{
				//３つ目のメッセージ送信(サイズ)
				reqRes = SendMessage(
					INDEX_DEVICESIZE,
					(Hashtable)idparam,
					target,
					new int[] { 1, devices[c] });

				// An error on any row returns that error and drops the sizes summed so far.
				if (reqRes != null)
				{
					return reqRes;
				}

				//サイズの値を取る
				int size = cxDataArray[INDEX_DEVICESIZE].getIntegerAt(0);

				//配列に全てのサイズを足した結果を求める
				memorySize = memorySize + size;
			}
			// For example, matching sub-indexes 3 and 5 are queried with indexes {1, 3} and {1,
			// 5}, and replies of 1024 and 2048 give 3072.
			return new RequestResult(memorySize);
		}

		/// <summary>
		/// サポートされているデバイス位置ファインド配列
		/// </summary>
		/// <returns>(0) サポートないとき（サポートされているデバイス位置が存在しないときにはここから出る）<br />
		/// (else)デバイス位置を配列で返す</returns>
		private int[] GetMemories()
		{
			//List Array
			List<int> memberlist = new List<int>();
			//スタイルの数分回す。
			for (int styleCount = cxDataArray[INDEX_DEVICELOCATION].Count,
				index = 0;
				index < styleCount; index++)
			{
				// Both columns are read at the same row position, so the type reply must have at
				// least as many entries as the location reply.
				int deviceLocation = cxDataArray[INDEX_DEVICELOCATION].getIntegerAt(index);
				int deviceType = cxDataArray[INDEX_DEVICETYPE].getIntegerAt(index);

				bool check = CheckNeededDevice(deviceLocation, deviceType);

				if (check)
				{
					// The row's sub-index from the location reply is kept, not its position, and
					// becomes the second index of the size request.
					int currentIndex = (int)cxDataArray[INDEX_DEVICELOCATION].getSubAt(index);
					// 配列に追加
					memberlist.Add(currentIndex);
				}
			}
			return memberlist.ToArray();
		}

		/// <summary>
		/// Style サポートされているデバイス位置の値をメソッドを使ってフィルタリングする
		/// フィルタされた値はチェックされる
		/// </summary>
		/// <param name="deviceLocation">デバイス位置</param>
		/// <param name="deviceType">デバイスタイプ</param>
		/// <returns>false パスしなかったとき<br />
		/// true パスしたとき
		/// </returns>
		private bool CheckNeededDevice(int deviceLocation, int deviceType)
		{
			bool check = false;

			// An empty location array never matches, so GetMemories returns an empty array and
			// GetProperty returns -1.
			foreach (int location in MEMORY_LOCATION)
			{
				if (location == deviceLocation && MEMORY_TYPE == deviceType)
				{
					//位置が一致した場合
					check = true;
					break;
				}
			}
			return check;
		}

		/// <summary>
		/// SNMP用メッセージを送る
		/// </summary>
		/// <param name="index">インデックス</param>
		/// <param name="idparam">検索クエリ</param>
		/// <param name="dt">ターゲット</param>
		/// <param name="indexes">indexesの配列</param>
		/// <returns>ErrorResult</returns>
		private RequestResult SendMessage(int index,
										Hashtable idparam,
										Target dt,
										int[] indexes)
		{

			//メッセージ作成
			AdaptorMessage adaptorMessage = AdaptorMessage.create(adaptor);
			adaptorMessage.Key = keys[index];
			adaptorMessage.setType(AdaptorMessage.SNMP_TYPE_GET);
			adaptorMessage.setParameter(idparam);

			//indexes分Indexを送る
			if (indexes != null && indexes.Length > 0)
			{
				foreach (int currentIndex in indexes)
				{
					//Index値を送るためのコマンド
					adaptorMessage.addIndex(currentIndex);
				}
			}

			//DevicePropertyにアクセス
			cxDataArray[index] = context.sendMessage(adaptor, dt, adaptorMessage);

			//エラーをチェック
			ErrorObject errObj = context.getError();
			// The reply is stored in cxDataArray even when the request failed, so a slot is only
			// meaningful after null was returned.
			return (errObj.Error)
				? new ErrorResult(errObj) : null;
		}
	}
}
