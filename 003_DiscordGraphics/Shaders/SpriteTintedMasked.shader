// A tinted sprite drawn only where the stencil buffer holds _Mask.
Shader "Discord/Sprite/Tinted-Masked"
{
	Properties
	{
		_MainTex ("Texture", 2D) = "white" {}
		_Tint ("Tint", Color) = (1,1,1,1)
		_Mask ("Mask", Int) = 0
	}
	SubShader
	{
		Tags { "Queue"="Transparent" "RenderType"="Transparent" }
		Blend SrcAlpha OneMinusSrcAlpha
		ZWrite Off
		Stencil { Ref [_Mask] Comp Equal }
		Pass
		{
			CGPROGRAM
			#pragma vertex vert_img
			#pragma fragment frag
			#include "UnityCG.cginc"

			sampler2D _MainTex;
			fixed4 _Tint;

			fixed4 frag (v2f_img i) : SV_Target
			{
				fixed4 color = tex2D(_MainTex, i.uv) * _Tint;
				return color;
			}
			ENDCG
		}
	}
}
