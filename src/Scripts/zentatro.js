// Client side of the pages: the masks that Mask.SetMask puts on a field and the required-field
// check of the grids.

// Puts the digits of a value into the places of its mask ("9" and the letters of a date mask).
function FormatMask(value, mask, kind) {
	if (mask == '@!') return value.toUpperCase();
	var digits = value.replace(/\D/g, ''), result = '', next = 0;
	if (kind == 'NUMBER') return digits.substring(0, mask.length);
	for (var i = 0; i < mask.length && next < digits.length; i++)
		result += /[9dMyHms]/.test(mask[i]) ? digits[next++] : mask[i];
	return result;
}

function MaskField(field) {
	field.value = FormatMask(field.value, field.getAttribute('data-mask'), field.getAttribute('data-mask-kind'));
}

// Formats the field as the user types.
function ApplyMask(id) {
	var field = document.getElementById(id);
	if (field && field.getAttribute('data-mask') && !field.maskApplied) {
		field.maskApplied = true;
		field.addEventListener('input', function () { MaskField(field); });
	}
}

function OnMaskBlur() {
	var field = window.event && window.event.target;
	if (field && field.getAttribute('data-mask')) MaskField(field);
}

// Runs again after each postback: every masked field gets its mask.
function InitializeClient() {
	jQuery('[data-mask]').each(function () { ApplyMask(this.id); });
}

// The check behind a required editor: its message when the field is empty.
function RequiredField(field) {
	if (field.val().trim() == '') return field.attr('data-validation-message');
}
