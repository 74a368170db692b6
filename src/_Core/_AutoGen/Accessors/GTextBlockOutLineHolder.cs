using UnityEngine;

namespace Accessors {
internal sealed class GTextBlockOutLineHolder {
		internal static GTextBlockOutLine Value; 
}
}
