/*
 * Holds one MUQiRiKuangHuanPartChongZhi value in a static field shared by callers.
 */
using UnityEngine;

namespace Accessors {
internal sealed class QiRiKuangHuanPartChongZhiHolder {
		internal static MUQiRiKuangHuanPartChongZhi Value; 
}
}
