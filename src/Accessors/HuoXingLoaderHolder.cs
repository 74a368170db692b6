/*
 * Shares one HuoXingLoader through a static field, at its default until set.
 */
using UnityEngine;

namespace Accessors {
internal sealed class HuoXingLoaderHolder {
		internal static HuoXingLoader Value; 
}
}
