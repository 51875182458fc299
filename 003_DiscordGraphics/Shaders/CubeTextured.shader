// A cube with a texture a face, picked by the face's normal: front is -z, back +z.
Shader "Discord/Cube/Textured"
{
	Properties
	{
		_Top ("Top", 2D) = "white" {}
		_Bottom ("Bottom", 2D) = "black" {}
		_Left ("Left", 2D) = "white" {}
		_Right ("Right", 2D) = "white" {}
		_Front ("Front", 2D) = "white" {}
		_Back ("Back", 2D) = "white" {}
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

			sampler2D _Top, _Bottom, _Left, _Right, _Front, _Back;

			struct v2f { float4 pos : SV_POSITION; float2 uv : TEXCOORD0; float3 normal : TEXCOORD1; };

			v2f vert (appdata_base v)
			{
				v2f o;
				o.pos = UnityObjectToClipPos(v.vertex);
				o.uv = v.texcoord.xy;
				o.normal = v.normal;
				return o;
			}

			fixed4 frag (v2f i) : SV_Target
			{
				if (i.normal.y > 0.5) return tex2D(_Top, i.uv);
				if (i.normal.y < -0.5) return tex2D(_Bottom, i.uv);
				if (i.normal.x < -0.5) return tex2D(_Left, i.uv);
				if (i.normal.x > 0.5) return tex2D(_Right, i.uv);
				if (i.normal.z < -0.5) return tex2D(_Front, i.uv);
				return tex2D(_Back, i.uv);
			}
			ENDCG
		}
	}
}
