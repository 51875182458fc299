// Draws no colour: writes _Mask to the stencil buffer where the mesh covers, for masked sprites.
Shader "Discord/Stencil-Mask"
{
	Properties
	{
		_Mask ("Mask", Int) = 0
	}
	SubShader
	{
		Tags { "Queue"="Geometry-1" }
		ColorMask 0
		ZWrite Off
		Stencil { Ref [_Mask] Comp Always Pass Replace }
		Pass
		{
			CGPROGRAM
			#pragma vertex vert_img
			#pragma fragment frag
			#include "UnityCG.cginc"

			fixed4 frag (v2f_img i) : SV_Target
			{
				return 0;
			}
			ENDCG
		}
	}
}
