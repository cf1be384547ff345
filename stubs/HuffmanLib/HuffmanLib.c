/*
 * Stand-in for HuffmanLib.dll, the maker's native library (016 Tetra.Comm.FlashPack.Huffman).
 * Huffman-codes the prompt strings of a user-defined language pack and decodes them again.
 *
 * Tables (host byte order):
 *   prompt data  - each prompt's code bits MSB first, its 0 terminator included, byte aligned;
 *   decode table - 6-byte nodes {u16 zero child, u16 one child, u16 symbol}, root at 0, a leaf
 *                  has 0xFFFF as its zero child;
 *   offset table - u16 byte offset of each prompt in the prompt data.
 * HuffTables returns the prompt data size in bytes and the two table sizes in entries;
 * UnhuffTables takes the three sizes in bytes (bounds of the buffers).
 * Build: gcc -shared -fPIC -O2 -o libHuffmanLib.so HuffmanLib.c
 */
#include <stdlib.h>
#include <string.h>

typedef unsigned short u16;

typedef struct {
    unsigned char *pHuffPromptDataTable;
    unsigned char *pHuffDecodeTable;
    unsigned char *pHuffOffsetTable;
    unsigned int nHuffPromptDataTableSize;
    unsigned int nHuffDecodeTableSize;
    unsigned int nHuffOffsetTableSize;
} HuffedStruct;

/* Values of Tetra.Comm.FlashPack.ResultHuffTablesCode. */
enum {
    CODE_FREE_MEMORY_ERROR = 0, CODE_FREE_MEMORY_OK = 1, CODE_COMPRESSION_FINISHED_NO_TABLE_SIZE = 2,
    CODE_ENCODING_ERROR = 3, CODE_INPUT_IS_EMPTY = 4, CODE_BUFFER_END_REALLOC_FAILED = 5,
    CODE_REALLOC_FOR_PROMPTS_FAILED = 6, CODE_MALLOC_FOR_PROMPTS_FAILED = 7,
    CODE_CALLOC_FOR_OFFSET_FAILED = 8, CODE_CALLOC_FOR_DECODE_FAILED = 9
};

#define LEAF 0xFFFF
#define NODE_SIZE 6

static u16 get16(const unsigned char *p) { u16 v; memcpy(&v, p, 2); return v; }
static void put16(unsigned char *p, u16 v) { memcpy(p, &v, 2); }

int HuffTables(const u16 *prompts, unsigned int count, HuffedStruct *out)
{
    unsigned int total = 0, i, k, n = 0, nodes, bits = 0;
    unsigned long *freq;
    unsigned int *weight, *code, *len, *symIndex;
    int *parent, *child0, *child1;
    unsigned char *data, *decode;
    u16 *offsets;

    memset(out, 0, sizeof(*out));
    if (prompts == NULL || count == 0) return CODE_INPUT_IS_EMPTY;
    for (k = 0; k < count; k++) { while (prompts[total] != 0) total++; total++; }

    freq = calloc(65536, sizeof(unsigned long));
    symIndex = calloc(65536, sizeof(unsigned int));
    if (!freq || !symIndex) { free(freq); free(symIndex); return CODE_CALLOC_FOR_DECODE_FAILED; }
    for (i = 0; i < total; i++) freq[prompts[i]]++;
    if (freq[0] == total) freq[1] = 1;   /* only empty prompts: a tree still needs two leaves */
    for (i = 0; i < 65536; i++) if (freq[i]) n++;

    /* Leaves 0..n-1, internal nodes n..2n-2 built by repeatedly joining the two lightest. */
    nodes = 2 * n - 1;
    weight = calloc(nodes, sizeof(unsigned int));
    parent = calloc(nodes, sizeof(int)); child0 = calloc(nodes, sizeof(int)); child1 = calloc(nodes, sizeof(int));
    code = calloc(n, sizeof(unsigned int)); len = calloc(n, sizeof(unsigned int));
    decode = calloc(nodes, NODE_SIZE); offsets = calloc(count, sizeof(u16));
    if (!weight || !parent || !child0 || !child1 || !code || !len || !decode || !offsets) {
        free(freq); free(symIndex); free(weight); free(parent); free(child0); free(child1);
        free(code); free(len); free(decode); free(offsets);
        return CODE_CALLOC_FOR_DECODE_FAILED;
    }
    for (i = 0, k = 0; i < 65536; i++) if (freq[i]) { symIndex[i] = k; child0[k] = -1; child1[k] = (int)i; weight[k++] = freq[i]; }
    for (i = 0; i < nodes; i++) parent[i] = -1;
    for (k = n; k < nodes; k++) {
        int a = -1, b = -1;
        for (i = 0; i < k; i++) {
            if (parent[i] != -1) continue;
            if (a < 0 || weight[i] < weight[a]) { b = a; a = (int)i; }
            else if (b < 0 || weight[i] < weight[b]) b = (int)i;
        }
        parent[a] = parent[b] = (int)k; child0[k] = a; child1[k] = b; weight[k] = weight[a] + weight[b];
    }
    /* Codes: walk up from each leaf. Table index of node x is nodes-1-x, so the root is 0. */
    for (k = 0; k < n; k++) {
        int x = (int)k;
        while (parent[x] != -1) {
            if (child1[parent[x]] == x) code[k] |= 1u << len[k];
            len[k]++; x = parent[x];
        }
        if (len[k] > 32) { bits = ~0u; break; }
    }
    for (k = 0; k < nodes; k++) {
        unsigned char *e = decode + (nodes - 1 - k) * NODE_SIZE;
        if (k < n) { put16(e, LEAF); put16(e + 2, LEAF); put16(e + 4, (u16)child1[k]); }
        else { put16(e, (u16)(nodes - 1 - child0[k])); put16(e + 2, (u16)(nodes - 1 - child1[k])); put16(e + 4, 0); }
    }
    if (bits == 0)
        for (i = 0; i < total; i++) bits += len[symIndex[prompts[i]]] + 7 * (prompts[i] == 0);
    data = (bits == ~0u) ? NULL : calloc(bits / 8 + 1, 1);
    if (data == NULL) {
        free(freq); free(symIndex); free(weight); free(parent); free(child0); free(child1);
        free(code); free(len); free(decode); free(offsets);
        return bits == ~0u ? CODE_ENCODING_ERROR : CODE_MALLOC_FOR_PROMPTS_FAILED;
    }
    bits = 0;
    for (i = 0, k = 0; k < count; k++) {
        offsets[k] = (u16)(bits / 8);
        if (bits / 8 > 0xFFFF) { bits = ~0u; break; }
        for (;; i++) {
            unsigned int s = symIndex[prompts[i]], b;
            for (b = len[s]; b-- > 0; bits++)
                if ((code[s] >> b) & 1) data[bits / 8] |= (unsigned char)(0x80 >> (bits % 8));
            if (prompts[i] == 0) { i++; break; }
        }
        bits = (bits + 7) & ~7u;
    }
    free(freq); free(symIndex); free(weight); free(parent); free(child0); free(child1); free(code); free(len);
    if (bits == ~0u) { free(data); free(decode); free(offsets); return CODE_ENCODING_ERROR; }
    out->pHuffPromptDataTable = data;
    out->pHuffDecodeTable = decode;
    out->pHuffOffsetTable = (unsigned char *)offsets;
    out->nHuffPromptDataTableSize = bits / 8;
    out->nHuffDecodeTableSize = nodes;
    out->nHuffOffsetTableSize = count;
    return CODE_FREE_MEMORY_OK;
}

int UnhuffTables(HuffedStruct in, unsigned int count, u16 **out, unsigned int *outSize)
{
    unsigned int nodes = in.nHuffDecodeTableSize / NODE_SIZE, k, used = 0, capacity = 256;
    u16 *buffer, *grown;

    *out = NULL; *outSize = 0;
    if (count == 0 || nodes == 0 || count > in.nHuffOffsetTableSize / 2) return CODE_INPUT_IS_EMPTY;
    buffer = malloc(capacity * sizeof(u16));
    if (buffer == NULL) return CODE_MALLOC_FOR_PROMPTS_FAILED;
    for (k = 0; k < count; k++) {
        unsigned long bit = 8ul * get16(in.pHuffOffsetTable + 2 * k);
        u16 symbol;
        do {
            unsigned int node = 0, steps = 0;
            while (get16(in.pHuffDecodeTable + node * NODE_SIZE) != LEAF) {
                const unsigned char *e = in.pHuffDecodeTable + node * NODE_SIZE;
                if (bit >= 8ul * in.nHuffPromptDataTableSize || ++steps > nodes) { free(buffer); return CODE_ENCODING_ERROR; }
                node = get16(e + ((in.pHuffPromptDataTable[bit / 8] >> (7 - bit % 8)) & 1 ? 2 : 0));
                bit++;
                if (node >= nodes) { free(buffer); return CODE_ENCODING_ERROR; }
            }
            symbol = get16(in.pHuffDecodeTable + node * NODE_SIZE + 4);
            if (used == capacity) {
                grown = realloc(buffer, (capacity *= 2) * sizeof(u16));
                if (grown == NULL) { free(buffer); return CODE_REALLOC_FOR_PROMPTS_FAILED; }
                buffer = grown;
            }
            buffer[used++] = symbol;
        } while (symbol != 0);
    }
    *out = buffer; *outSize = used;
    return CODE_FREE_MEMORY_OK;
}

int FreeTablesMemory(HuffedStruct *huffed)
{
    if (huffed == NULL) return CODE_FREE_MEMORY_ERROR;
    free(huffed->pHuffPromptDataTable); free(huffed->pHuffDecodeTable); free(huffed->pHuffOffsetTable);
    huffed->pHuffPromptDataTable = huffed->pHuffDecodeTable = huffed->pHuffOffsetTable = NULL;
    return CODE_FREE_MEMORY_OK;
}

int FreePromptMemory(u16 *prompts)
{
    free(prompts);
    return CODE_FREE_MEMORY_OK;
}
