// Stand-in for the jQuery Validation Engine plugin, which npm does not serve here: only what the
// pages use. Attached to a container, it checks the fields that carry
// data-validation-engine="validate[funcCall[Name]]" when the container's Update or Insert link is
// clicked; a check that returns a message stops the postback and the message shows beside the field.
(function ($) {
	function check(container) {
		var valid = true;
		container.find('.formError').remove();
		container.find('[data-validation-engine]').each(function () {
			var field = $(this), rule = /funcCall\[(\w+)\]/.exec(field.attr('data-validation-engine'));
			var message = rule && window[rule[1]] ? window[rule[1]](field) : undefined;
			if (message) {
				valid = false;
				field.after($('<span class="formError" style="color: red"></span>').text(message));
			}
		});
		return valid;
	}
	$.fn.validationEngine = function () {
		return this.off('click.validationEngine').on('click.validationEngine', '.rgUpdate, .rgPerformInsert', function (e) {
			if (!check($(e.delegateTarget))) e.preventDefault();
		});
	};
})(jQuery);
