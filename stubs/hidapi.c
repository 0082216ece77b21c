/*
 * Stand-in for the hidapi library, playing the Nav-Pad. It is not the real library and no real
 * keypad is behind it: these machines have no USB device and no kernel HID device can be made.
 * Built into libhidapi.so beside the exe, it answers Module1's command reports from the pad's
 * state. That state (the pad's EEPROM) is the text file named by NAVPAD_STATE, or
 * navpad_state.txt in the working directory: it is read when the pad is opened and written only
 * when the pad is told to store. With no such file the pad is unplugged and hid_open fails.
 * A firmware image the pad receives is written to firmware.bin beside the state file.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <wchar.h>

#define NAVPAD_VID 0x1209
#define NAVPAD_PID 0x0001
#define REPORT_SIZE 64

enum { CMD_GET_STATUS = 1, CMD_SET_SETTING, CMD_SET_KEYTABLE, CMD_STORE, CMD_FACTORY_RESET,
       CMD_FIRMWARE_START, CMD_FIRMWARE_BLOCK, CMD_FIRMWARE_END };

/* settings: LED brightness, jack LED brightness, buzzer, buzzer period, code table */
static const int settings_max[5] = { 9, 9, 1, 8, 8 };
static const int factory_settings[5] = { 5, 5, 1, 2, 0 };

typedef struct hid_device_ {
	int settings[5], options_fitted, way_index;
	unsigned char keys[32];
	char firmware[9], serial[16];
	unsigned char answer[REPORT_SIZE];
	int answered;
	unsigned char *image;
	size_t image_size, image_received;
} hid_device;

static const char *state_path(void)
{
	const char *path = getenv("NAVPAD_STATE");
	return path ? path : "navpad_state.txt";
}

static void factory_reset(hid_device *dev)
{
	int i;
	memcpy(dev->settings, factory_settings, sizeof dev->settings);
	/* the factory table: no modifiers, keys 1 to 16 send usages 0x1E (1) to 0x2D (-) */
	for (i = 0; i < 16; i++) {
		dev->keys[i * 2] = 0;
		dev->keys[i * 2 + 1] = 0x1E + i;
	}
}

static int store(hid_device *dev)
{
	int i;
	FILE *f = fopen(state_path(), "w");
	if (!f)
		return 1;
	fprintf(f, "# Nav-Pad stand-in: the pad's EEPROM\n"
		"led_brightness %d\njack_led_brightness %d\nbuzzer %d\nbuzzer_period %d\ncode_table %d\n"
		"options_fitted %d\nway_index %d\nfirmware %s\nserial %s\nkeys",
		dev->settings[0], dev->settings[1], dev->settings[2], dev->settings[3], dev->settings[4],
		dev->options_fitted, dev->way_index, dev->firmware, dev->serial);
	for (i = 0; i < 32; i++)
		fprintf(f, " %02X", dev->keys[i]);
	fprintf(f, "\n");
	return fclose(f) != 0;
}

static int write_image(hid_device *dev)
{
	char path[4096];
	const char *state = state_path(), *slash = strrchr(state, '/');
	FILE *f;
	size_t written;
	snprintf(path, sizeof path, "%.*sfirmware.bin", slash ? (int)(slash - state + 1) : 0, state);
	if (!(f = fopen(path, "wb")))
		return 1;
	written = fwrite(dev->image, 1, dev->image_received, f);
	return (fclose(f) != 0) | (written != dev->image_received);
}

/* Carries out one command report and returns its status: 0 when the pad took it. */
static int run_command(hid_device *dev, const unsigned char *cmd, unsigned char *answer)
{
	size_t i, length;
	switch (cmd[0]) {
	case CMD_GET_STATUS:
		for (i = 0; i < 5; i++)
			answer[2 + i] = dev->settings[i];
		answer[7] = dev->options_fitted;
		answer[8] = dev->way_index;
		memcpy(answer + 9, dev->keys, 32);
		memcpy(answer + 41, dev->firmware, 8);
		memcpy(answer + 49, dev->serial, 15);
		return 0;
	case CMD_SET_SETTING:
		if (cmd[1] < 1 || cmd[1] > 5 || cmd[2] > settings_max[cmd[1] - 1])
			return 1;
		dev->settings[cmd[1] - 1] = cmd[2];
		return 0;
	case CMD_SET_KEYTABLE:
		memcpy(dev->keys, cmd + 1, 32);
		return 0;
	case CMD_STORE:
		return store(dev);
	case CMD_FACTORY_RESET:
		factory_reset(dev);
		return store(dev);
	case CMD_FIRMWARE_START:
		free(dev->image);
		dev->image_size = cmd[1] | cmd[2] << 8 | cmd[3] << 16 | (size_t)cmd[4] << 24;
		dev->image_received = 0;
		dev->image = malloc(dev->image_size + 1);
		return dev->image == NULL;
	case CMD_FIRMWARE_BLOCK:
		length = cmd[1];
		if (!dev->image || length > REPORT_SIZE - 2 || dev->image_received + length > dev->image_size)
			return 1;
		memcpy(dev->image + dev->image_received, cmd + 2, length);
		dev->image_received += length;
		return 0;
	case CMD_FIRMWARE_END:
		if (!dev->image || dev->image_received != dev->image_size)
			return 1;
		return write_image(dev);
	}
	return 1;
}

int hid_init(void)
{
	return 0;
}

int hid_exit(void)
{
	return 0;
}

hid_device *hid_open(unsigned short vendor_id, unsigned short product_id, const wchar_t *serial_number)
{
	hid_device *dev;
	FILE *f;
	int i, key, read;
	(void)serial_number;
	if (vendor_id != NAVPAD_VID || product_id != NAVPAD_PID || !(f = fopen(state_path(), "r")))
		return NULL;
	dev = calloc(1, sizeof *dev);
	read = fscanf(f, "%*[^\n] led_brightness %d jack_led_brightness %d buzzer %d buzzer_period %d"
		" code_table %d options_fitted %d way_index %d firmware %8s serial %15s keys",
		&dev->settings[0], &dev->settings[1], &dev->settings[2], &dev->settings[3],
		&dev->settings[4], &dev->options_fitted, &dev->way_index, dev->firmware, dev->serial);
	for (i = 0; read == 9 && i < 32 && fscanf(f, "%x", &key) == 1; i++)
		dev->keys[i] = key;
	fclose(f);
	if (i != 32) {
		/* a state file the pad cannot read is an unplugged pad */
		free(dev);
		return NULL;
	}
	return dev;
}

int hid_write(hid_device *dev, const unsigned char *data, size_t length)
{
	unsigned char command[REPORT_SIZE] = { 0 };
	if (length < 2)
		return -1;
	/* data[0] is the report ID; the command report follows it */
	memcpy(command, data + 1, length - 1 < REPORT_SIZE ? length - 1 : REPORT_SIZE);
	memset(dev->answer, 0, REPORT_SIZE);
	dev->answer[0] = command[0];
	dev->answer[1] = run_command(dev, command, dev->answer);
	dev->answered = 1;
	return (int)length;
}

int hid_read_timeout(hid_device *dev, unsigned char *data, size_t length, int milliseconds)
{
	(void)milliseconds;
	if (!dev->answered)
		return 0;
	if (length > REPORT_SIZE)
		length = REPORT_SIZE;
	memcpy(data, dev->answer, length);
	dev->answered = 0;
	return (int)length;
}

void hid_close(hid_device *dev)
{
	if (dev)
		free(dev->image);
	free(dev);
}
