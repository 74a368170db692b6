/*
 * Declares plain data holders with public fields or auto-properties and no logic of their own:
 * filter event arguments, lead and task target positions, equipment gains, attribute values, a
 * voice request description and server selection lists.
 */
using System;
using UnityEngine;
using Server.Data;
using System.Collections.Generic;

namespace AldaRix.GameFramework.Logic
{
	public class ExecWordsFilterEventArgs : System.EventArgs
	{
		public int ResultCode {
			get;
			set;
		}

		public int is_lost {
			get;
			set;
		}

		public int is_dirty {
			get;
			set;
		}

		public string Message {
			get;
			set;
		}
	}

	public class LeadInfo
	{
		public int MapCode;
		public Vector3 TaskTargetPos;
	}

	public struct NewEquipGoodsInfo{
		/// <summary>
		/// Being a struct, it also has an implicit parameterless form that leaves both fields 0.
		/// </summary>
		public NewEquipGoodsInfo(int dbID,int up)
		{
			goodsDbID = dbID;
			zhanLiUp = up;
		}
		public int goodsDbID;
		public int zhanLiUp;
	}

	public class TaskTargetInfo
	{
		/// <summary>
		/// Every field except IsFuBen starts at -1, and IsFuBen starts at 0.
		/// </summary>
		public int TaskID = -1;
		public int TargetType = -1;
		public int IsFuBen = 0;
		public int NPCType = -1;
		public int NpcID = -1;
		public int MapCode = -1;
		public int ToPosX = -1;
		public int ToPosY = -1;
	}

	public class AttributeValueEx
	{
		public int AttributeIndex = -1;
		public double AttributeValue0;
		public double AttributeValue1;
		public int formatType;
	}

	public class VoiceRequestParam
	{
		public string url;
		public Action<WWW,object> callback;
		/// <summary>
		/// Both postData and param start as null unless a caller assigns them.
		/// </summary>
		public byte[] postData = null;
		public object param = null;
		public int timeout;
		public float Length;
	}

	public class XuanFuServerData{
		public ZtBuffServerInfo RecommendServer;
		public ZtBuffServerInfo LastServer;
		public List<ZtBuffServerInfo> RecordServerInfos;
		public List<ZtBuffServerInfo> RecommendServerInfos;
		public ZtBuffServerListData ServerListData;
		public int ClientInfo;
	}
}
