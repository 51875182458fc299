// A hexagon in the fill colour, tinted, with an outline of _OutlineSize along its sides. The UVs put
// the corners at u 0 and 1 and the flat sides at v 0.067 and 0.933.
Shader "Discord/Hexagon/Tinted"
{
	Properties
	{
		_Tint ("Tint", Color) = (1,1,1,1)
		_Fill ("Fill", Color) = (1,1,1,1)
		_OutlineColor ("Outline Color", Color) = (0,0,0,1)
		_OutlineSize ("Outline Size", Float) = 0.01
	}
	SubShader
	{
		Tags { "RenderType"="Opaque" }
		Pass
		{
			CGPROGRAM
			#pragma vertex vert
			#pragma fragment frag
			#include "UnityCG.cginc"

			fixed4 _Tint;
			fixed4 _Fill;
			fixed4 _OutlineColor;
			float _OutlineSize;

			struct v2f { float4 pos : SV_POSITION; float2 uv : TEXCOORD0; };

			v2f vert (appdata_base v)
			{
				v2f o;
				o.pos = UnityObjectToClipPos(v.vertex);
				o.uv = v.texcoord.xy;
				return o;
			}

			fixed4 frag (v2f i) : SV_Target
			{
				float2 q = abs(i.uv - 0.5);
				float side = 0.4330127 - max(q.y, dot(q, float2(0.8660254, 0.5)));
				return (side < _OutlineSize ? _OutlineColor : _Fill) * _Tint;
			}
			ENDCG
		}
	}
}
