// A tinted sprite whose pixels with alpha below _Threshold are cut away.
Shader "Discord/Sprite/Cutoff"
{
	Properties
	{
		_MainTex ("Texture", 2D) = "white" {}
		_Tint ("Tint", Color) = (1,1,1,1)
		_Threshold ("Alpha Threshold", Range(0,1)) = 1
	}
	SubShader
	{
		Tags { "Queue"="Transparent" "RenderType"="Transparent" }
		Blend SrcAlpha OneMinusSrcAlpha
		ZWrite Off
		Pass
		{
			CGPROGRAM
			#pragma vertex vert_img
			#pragma fragment frag
			#include "UnityCG.cginc"

			sampler2D _MainTex;
			fixed4 _Tint;
			float _Threshold;

			fixed4 frag (v2f_img i) : SV_Target
			{
				fixed4 color = tex2D(_MainTex, i.uv) * _Tint;
				clip(color.a - _Threshold);
				return color;
			}
			ENDCG
		}
	}
}
