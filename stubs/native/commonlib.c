/* Replacement for the maker's native library "commonlib" (CommonInterface: the packet encoding of Protocal and
   ProtocalAnalyze): XXTEA, the Corrected Block TEA of Wheeler and Needham, over the data's 32-bit little-endian
   words with the byte length as one more word; the key is the first 16 bytes of the key string, zero-padded.
   The keyless forms use this replacement's own fixed key. Results are malloc'ed, given back by xxtea_free. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#define DELTA 0x9e3779b9u
#define MX (((z >> 5 ^ y << 2) + (y >> 3 ^ z << 4)) ^ ((sum ^ y) + (k[(p & 3) ^ e] ^ z)))

static const char FIXED_KEY[] = "stand-in packets";

static void encode(uint32_t *v, uint32_t n, const uint32_t k[4])
{
	uint32_t y, z = v[n - 1], sum = 0, p, e, rounds = 6 + 52 / n;
	while (rounds-- > 0) {
		sum += DELTA;
		e = (sum >> 2) & 3;
		for (p = 0; p < n - 1; p++) {
			y = v[p + 1];
			z = v[p] += MX;
		}
		y = v[0];
		z = v[n - 1] += MX;
	}
}

static void decode(uint32_t *v, uint32_t n, const uint32_t k[4])
{
	uint32_t y = v[0], z, rounds = 6 + 52 / n, sum = rounds * DELTA, p, e;
	while (rounds-- > 0) {
		e = (sum >> 2) & 3;
		for (p = n - 1; p > 0; p--) {
			z = v[p - 1];
			y = v[p] -= MX;
		}
		z = v[n - 1];
		y = v[0] -= MX;
		sum -= DELTA;
	}
}

static uint32_t get32(const uint8_t *b)
{
	return (uint32_t)b[0] | (uint32_t)b[1] << 8 | (uint32_t)b[2] << 16 | (uint32_t)b[3] << 24;
}

static void put32(uint8_t *b, uint32_t v)
{
	b[0] = (uint8_t)v;
	b[1] = (uint8_t)(v >> 8);
	b[2] = (uint8_t)(v >> 16);
	b[3] = (uint8_t)(v >> 24);
}

static void make_key(const char *key, uint32_t k[4])
{
	uint8_t b[16] = { 0 };
	size_t n = key != NULL ? strlen(key) : 0;
	memcpy(b, key, n < 16 ? n : 16);
	for (int i = 0; i < 4; i++)
		k[i] = get32(b + 4 * i);
}

/* Words of data (zero-padded) and its length, with the last word; NULL when there is nothing to encode. */
static uint8_t *run(const uint8_t *data, int len, const char *key, int *out_len, int enc)
{
	*out_len = 0;
	if (data == NULL || len <= 0 || (!enc && (len % 4 != 0 || len < 8)))
		return NULL;
	uint32_t n = enc ? (uint32_t)(len + 3) / 4 + 1 : (uint32_t)len / 4, k[4];
	uint32_t *v = (uint32_t *)calloc(n, 4);
	uint8_t *out = (uint8_t *)malloc(n * 4);
	if (v == NULL || out == NULL) {
		free(v);
		free(out);
		return NULL;
	}
	uint8_t *b = (uint8_t *)v;
	memcpy(b, data, len);
	for (uint32_t i = 0; i < n; i++)
		v[i] = get32(b + 4 * i);
	make_key(key, k);
	if (enc) {
		v[n - 1] = (uint32_t)len;
		encode(v, n, k);
		*out_len = (int)(n * 4);
	} else {
		decode(v, n, k);
		uint32_t plain = v[n - 1];
		if (plain > (n - 1) * 4 || plain + 4 <= (n - 1) * 4 || plain == 0) {
			free(v);
			free(out);
			return NULL;
		}
		*out_len = (int)plain;
	}
	for (uint32_t i = 0; i < n; i++)
		put32(out + 4 * i, v[i]);
	free(v);
	return out;
}

uint8_t *xxtea_encrypt(const uint8_t *data, int len, const char *key, int *out_len)
{
	return run(data, len, key, out_len, 1);
}

uint8_t *xxtea_decrypt(const uint8_t *data, int len, const char *key, int *out_len)
{
	return run(data, len, key, out_len, 0);
}

uint8_t *xxtea_encrypt2(const uint8_t *data, int len, int *out_len)
{
	return run(data, len, FIXED_KEY, out_len, 1);
}

uint8_t *xxtea_decrypt2(const uint8_t *data, int len, int *out_len)
{
	return run(data, len, FIXED_KEY, out_len, 0);
}

void xxtea_free(void *ptr)
{
	free(ptr);
}
