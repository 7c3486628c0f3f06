using UnityEngine;

namespace BeautifyEffect {
	/// <summary>
	/// Unnumbered, so Depth is 0 and the default.
	/// </summary>
	public enum BEAUTIFY_OUTLINE_MODE {Depth, Sobel}

	/// <summary>
	/// Effect quality presets
	/// </summary>
	public enum BEAUTIFY_QUALITY {
		/// <summary>Best quality. It includes all optimizations.</summary>
		BestQuality = 0,
		/// <summary>Best performance at the cost of a lower quality.</summary>
		BestPerformance = 1,
		/// <summary>For older devices.</summary>
		Basic = 2
	}

	/// <summary>
	/// The values are explicit, so a new preset can be placed between them without changing
	/// existing numbers.
	/// </summary>
	public enum BEAUTIFY_PRESET {Soft = 10, Medium = 20, Strong = 30, Exaggerated = 40, Custom = 999}

	/// <summary>
	/// Tone Mapping Operator.
	/// </summary>
	public enum BEAUTIFY_TMO {
		/// <summary>Auto_ toned mapped resulting color = 1.0 - e ^ (original color * exposure).</summary>
		Linear = 0,
		/// <summary>Academy Color Encoding System is a set of practices in color management.</summary>
		ACES = 10
	}

}
